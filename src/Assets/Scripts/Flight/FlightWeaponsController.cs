/*
 * Aims this object at the target gimbal every frame. The primary weapon's particle emission runs
 * only while Fire1 is held.
 */
using UnityEngine;

public class FlightWeaponsController : MonoBehaviour {
   [SerializeField] private GameObject targetGimbal;
   [SerializeField] private GameObject weaponPrimary;

   // Update is called once per frame
   void Update() {
      UpdateWeaponLook();
      UpdateWeaponFire();
   }

   private void UpdateWeaponLook() {
      gameObject.transform.LookAt(targetGimbal.transform);
   }

   private void UpdateWeaponFire() {
      if(Input.GetButton("Fire1")) {
         FireWeaponPrimary(true);
      } else {
         FireWeaponPrimary(false);
      }
   }

   /// <summary>
   /// Emission is toggled, not the particle system itself, so particles already emitted finish
   /// their lifetime.
   /// </summary>
   private void FireWeaponPrimary(bool isActive) {
      var emission = weaponPrimary.GetComponent<ParticleSystem>().emission;
      emission.enabled = isActive;
   }
}
