/*
 * Draws an editor gizmo at the object's position: a wire sphere of radius gimbalWire around a
 * solid sphere of radius gimbalSphere. The two callbacks exclude each other through showAlways.
 * With it set, the gizmo shows at all times, and otherwise only while the object is selected.
 * Setting enable to false hides it in both cases.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class AddGimbal : MonoBehaviour {
   [Header("Gizmo settings")]
   [SerializeField] private bool enable = true;

   [Tooltip("Show gimbal always, or only when object is selected.")]
   [SerializeField] private bool showAlways = true;

   [Header("Gimbal settings")]
   [SerializeField] Color gimbalColor = Color.blue;
   [SerializeField, Range(1f, 5f)] private float gimbalWire = 2;
   [SerializeField, Range(1f, 5f)] private float gimbalSphere = 1f;

   private void OnDrawGizmos() {
      if(showAlways && enable) {
         Gizmos.color = gimbalColor;
         Vector3 position = transform.position;
         Gizmos.DrawWireSphere(position, gimbalWire);
         Gizmos.DrawSphere(position, gimbalSphere);
      }
   }

   private void OnDrawGizmosSelected() {
      if(!showAlways && enable) {
         Gizmos.color = gimbalColor;
         Vector3 position = transform.position;
         Gizmos.DrawWireSphere(position, gimbalWire);
         Gizmos.DrawSphere(position, gimbalSphere);
      }
   }
}
