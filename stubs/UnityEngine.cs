// A plain stand-in for the Unity engine and Unity.Mathematics, holding only what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace Unity.Mathematics {
   public record struct quaternion(N.Quaternion value) {
      public static quaternion Euler(float x, float y, float z) => new(N.Quaternion.CreateFromYawPitchRoll(y, x, z));
   }
}

namespace UnityEngine.Serialization { }

namespace UnityEngine {
   public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
   public class SerializeField : Attribute { }
   public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
   public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

   public class ScriptableObject { }
   public class Texture2D { }

   public record struct Vector3(float x, float y, float z) {
      public float x = x, y = y, z = z;
      public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
      public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
   }

   public record struct Quaternion(N.Quaternion value) {
      public static Quaternion identity => new(N.Quaternion.Identity);
      public static implicit operator Quaternion(Unity.Mathematics.quaternion q) => new(q.value);

      public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta) {
         float angle = 2 * MathF.Acos(MathF.Min(1, MathF.Abs(N.Quaternion.Dot(from.value, to.value)))) * 180 / MathF.PI;
         return new(N.Quaternion.Slerp(from.value, to.value, angle == 0 ? 1 : MathF.Min(1, maxDegreesDelta / angle)));
      }

      public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Lerp(a.value, b.value, Math.Clamp(t, 0, 1)));
   }

   public record struct Color(float r, float g, float b, float a) {
      public static Color blue => new(0, 0, 1, 1);
   }

   public static class Mathf {
      public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
   }

   public static class Input {
      public static Vector3 mousePosition;
      public static Dictionary<string, float> axes = new();
      /// <summary>
      /// An unset axis reads 0 here, whereas Unity throws for an axis that is not set up.
      /// </summary>
      public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
      public static bool GetButton(string buttonName) => GetAxis(buttonName) != 0;
   }

   public static class Screen {
      public static int width = 800, height = 600;
   }

   public static class Time {
      /// <summary>
      /// This is fixed at .02 seconds, whereas Unity's deltaTime varies each frame.
      /// </summary>
      public static float deltaTime = .02f;
   }

   public enum CursorLockMode { None, Confined }

   public static class Cursor {
      public static bool visible = true;
      public static CursorLockMode lockState;
   }

   public class Transform {
      public Vector3 position;
      public Vector3 localPosition { get => position; set => position = value; }
      public Quaternion rotation = Quaternion.identity;

      public void LookAt(Transform target) {
         var direction = N.Vector3.Normalize((N.Vector3)target.position - position);
         rotation = new(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(direction.X, direction.Z), -MathF.Asin(direction.Y), 0));
      }
   }

   public class GameObject {
      public Transform transform = new();
      private readonly List<Component> components = new();

      public T AddComponent<T>() where T : Component, new() {
         var component = new T { gameObject = this };
         components.Add(component);
         return component;
      }

      public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

      /// <summary>
      /// A message with no receiver is skipped silently here, whereas Unity logs an error.
      /// </summary>
      public void SendMessage(string methodName) {
         foreach(var component in components) {
            component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
         }
      }
   }

   public class Component {
      public GameObject gameObject;
      public Transform transform => gameObject.transform;
   }

   public class MonoBehaviour : Component { }

   public class Camera : Component {
      /// <summary>
      /// The camera's rotation is ignored, unlike in Unity, and the vertical field of view is fixed
      /// at 60°, so the centre (400, 300) always gives direction (0, 0, 1).
      /// </summary>
      public Ray ScreenPointToRay(Vector3 position) {
         float scale = MathF.Tan(MathF.PI / 6) / (Screen.height / 2f);
         return new(transform.position, N.Vector3.Normalize(new((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1)));
      }
   }

   public record struct Ray(N.Vector3 origin, N.Vector3 direction) {
      public Vector3 GetPoint(float distance) => origin + direction * distance;
   }

   public struct RaycastHit {
      public Vector3 point;
   }

   public struct LayerMask { }

   public static class Physics {
      // The stand-in scene has no colliders, so a ray never hits anything.
      public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, LayerMask layerMask) {
         hitInfo = default;
         return false;
      }
   }

   public class ParticleSystem : Component {
      public EmissionModule emission = new();

      public class EmissionModule {
         public bool enabled;
      }
   }

   public static class Gizmos {
      public static Color color;
      /// <summary>
      /// Unity draws in the Scene view, but here each call prints a line.
      /// </summary>
      public static void DrawWireSphere(Vector3 center, float radius) => Console.WriteLine($"WireSphere {radius} {center} {color}");
      public static void DrawSphere(Vector3 center, float radius) => Console.WriteLine($"Sphere {radius} {center} {color}");
   }
}
