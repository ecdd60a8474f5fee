/*
 * Moves and turns the ship each frame from the keyboard and mouse. Axis input shifts its local
 * position inside a box, and the mouse's offset from screen centre sets pitch and yaw. The current
 * horizontal input also rolls the ship. The shared _xInput field is why movement must update
 * before look.
 */
using Unity.Mathematics;
using UnityEngine;

public class FlightShipController : MonoBehaviour {
   [Header("Movement & Agility")]
   [SerializeField] private float xSpeed = 1f;
   [SerializeField] private float ySpeed = 1f;
   [SerializeField] private float lookSpeed = 5f;
   [SerializeField] private float rollFactor = 1f;

   [Header("Screen Bounds")]
   [SerializeField] private float xRange = 10f, yRange = 5f;

   /// <summary>
   /// Written in UpdateShipMovement and read in UpdateShipLook for roll, so each frame uses the
   /// latest horizontal input.
   /// </summary>
   private float _xInput, _yInput;
   private readonly float _screenClamp = .5f;

   private void Update() {
      UpdateShipMovement();
      UpdateShipLook();
   }

   private void UpdateShipLook() {
      Vector3 mousePos = Input.mousePosition;
      // Normalises the mouse height to -1..1 from the screen centre: at 1080 px high, y = 810
      // gives (810 - 540) / 540 = 0.5.
      float posPitch =
          (mousePos.y - (Screen.height * _screenClamp)) /
          (Screen.height * _screenClamp);

      float posYaw =
          (mousePos.x - (Screen.width * _screenClamp)) /
          (Screen.width * _screenClamp);

      // The sign is flipped so raising the mouse reverses the pitch direction. Clamping caps the
      // angle at 1 radian when the cursor leaves the screen.
      posPitch = -Mathf.Clamp(posPitch, -1, 1);
      posYaw = Mathf.Clamp(posYaw, -1, 1);

      quaternion target = quaternion.Euler(
          posPitch,
          posYaw,
          -_xInput * rollFactor
      );

      Quaternion lookRot = Quaternion.RotateTowards(Quaternion.identity, target, float.MaxValue);

      // With lookSpeed 5 and a 0.02 s frame, t is 0.1, so the ship closes 10% of the remaining
      // angle each frame.
      transform.rotation = Quaternion.Lerp(transform.rotation, lookRot, lookSpeed * Time.deltaTime);
   }

   private void UpdateShipMovement() {
      _xInput = Input.GetAxis("Horizontal");
      _yInput = Input.GetAxis("Vertical");

      float xDist = _xInput * Time.deltaTime * xSpeed;
      float yDist = _yInput * Time.deltaTime * ySpeed;

      Vector3 transLocalPos = transform.localPosition;

      float xPos = transLocalPos.x + xDist;
      float yPos = transLocalPos.y + yDist;
      // The position stays within ±xRange by ±yRange of the parent. Local z is kept unchanged.
      float xClamp = Mathf.Clamp(xPos, -xRange, xRange);
      float yClamp = Mathf.Clamp(yPos, -yRange, yRange);

      transform.localPosition = new Vector3(xClamp, yClamp, transLocalPos.z);
   }
}
