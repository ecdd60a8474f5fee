/*
 * Runs the flight scripts without the engine: the constructor builds and links the objects, then
 * each line read from standard input becomes one simulated frame whose resulting state is printed.
 * The loop ends when ReadLine returns null at end of input.
 */
using System;
using System.Reflection;
using UnityEngine;

var program = new Program();
while(Console.ReadLine() is string line) {
   program.Step(line);
}

public partial class Program {
   public GameObject ship = new(), camera = new(), cursor = new(), target = new(), weapon = new(), weaponPrimary = new();

   public Program() {
      ship.AddComponent<FlightShipController>();
      target.AddComponent<AddGimbal>();
      weaponPrimary.AddComponent<ParticleSystem>();
      var targeting = cursor.AddComponent<FlightShipTargeting>();
      Set(targeting, "mainCamera", camera.AddComponent<Camera>());
      Set(targeting, "cursorTarget", target);
      var weapons = weapon.AddComponent<FlightWeaponsController>();
      Set(weapons, "targetGimbal", target);
      Set(weapons, "weaponPrimary", weaponPrimary);
      // Awake is sent after both targeting fields are set, so the script already has its camera
      // and target when Awake runs.
      cursor.SendMessage("Awake");
   }

   /// <summary>
   /// Only non-public instance fields are found, so a public or misspelled field makes GetField
   /// return null and SetValue then throws.
   /// </summary>
   public static void Set(object script, string field, object value) => script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);

   public void Step(string line) {
      // Expects five numbers: horizontal, vertical, mouse x, mouse y and fire. Fewer numbers throw
      // IndexOutOfRangeException.
      var input = Array.ConvertAll(line.Split(' '), float.Parse);
      Input.axes["Horizontal"] = input[0];
      Input.axes["Vertical"] = input[1];
      Input.mousePosition = new(input[2], input[3], 0);
      Input.axes["Fire1"] = input[4];
      // The cursor updates before the weapon, and both share the target object, so the weapon sees
      // what targeting wrote this frame.
      foreach(var gameObject in new[] { ship, cursor, weapon }) gameObject.SendMessage("Update");
      target.SendMessage("OnDrawGizmos");
      Console.WriteLine($"ship {ship.transform.localPosition} {ship.transform.rotation} target {target.transform.position} weapon {weapon.transform.rotation} fires {weaponPrimary.GetComponent<ParticleSystem>().emission.enabled}");
   }
}
