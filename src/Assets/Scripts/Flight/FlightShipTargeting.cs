/*
 * Hides the system cursor, confines it to the window and moves this object to the mouse's pixel
 * position. It also places a world-space target marker where the mouse ray hits the masked layers.
 */
using UnityEngine;

public class FlightShipTargeting : MonoBehaviour {
   [SerializeField] private Camera mainCamera;
   [SerializeField] private LayerMask layerMask;
   [SerializeField] private GameObject cursorTarget;

   void Awake() {
      Cursor.visible = false;
      Cursor.lockState = CursorLockMode.Confined;
   }

   // Update is called once per frame
   private void Update() {
      UpdateCursorPosition();
      CursorRaycast();
   }

   private void CursorRaycast() {
      Ray ray = mainCamera.ScreenPointToRay(Input.mousePosition);
      RaycastHit hit;
      if(Physics.Raycast(ray, out hit, 200, layerMask)) {
         cursorTarget.transform.position = hit.point;
      } else {
         // When nothing on the masked layers lies within 200 units, the marker sits 200 units
         // along the ray.
         cursorTarget.transform.position = ray.GetPoint(200);
      }
      
   }

   private void UpdateCursorPosition() {
      gameObject.transform.position = Input.mousePosition;
   }
}
