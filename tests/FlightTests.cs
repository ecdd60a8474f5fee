/*
 * xUnit tests drive the Program rig one Step at a time and check either its exposed objects or the
 * console text captured in a StringWriter. xUnit builds a new instance for each test, so each test
 * starts from fresh objects and an empty capture, though the static Input and Cursor state carries
 * over.
 */
using UnityEngine;
using Xunit;

public class FlightTests {
   Program rig = new();
   System.IO.StringWriter console = new();

   public FlightTests() => System.Console.SetOut(console);

   [Fact]
   public void ShipMovesAndTurns() {
      rig.Step("100 -300 800 300 0");
      Assert.Equal(new(2, -5, 0), rig.ship.transform.localPosition);
      Assert.True(rig.ship.transform.rotation.value.Y > 0);
   }

   [Fact]
   public void TargetingCastsFromCamera() {
      rig.Step("0 0 400 300 0");
      Assert.True(!Cursor.visible && Cursor.lockState == CursorLockMode.Confined);
      Assert.Equal(new(0, 0, 200), rig.target.transform.position);
   }

   [Fact]
   public void WeaponAimsAndFires() {
      rig.Step("0 0 800 600 1");
      Assert.True(rig.weapon.transform.rotation.value.Y > 0);
      rig.Step("0 0 800 600 0");
      // The last printed line must report False and an earlier one True.
      Assert.Matches(@"fires True\n(.*\n)*.*fires False\n$", console.ToString());
   }

   [Fact]
   public void GimbalDraws() {
      rig.Step("0 0 400 300 0");
      rig.target.SendMessage("OnDrawGizmosSelected");
      Program.Set(rig.target.GetComponent<AddGimbal>(), "showAlways", false);
      rig.Step("0 0 400 300 0");
      rig.target.SendMessage("OnDrawGizmosSelected");
      Assert.Matches(@"^(WireSphere 2.*\nSphere 1.*\n(ship.*\n)*){2}$", console.ToString());
   }
}
