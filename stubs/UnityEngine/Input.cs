// Stand-ins for Unity's Input, Camera and Physics: the pointer that the player loop (Engine)
// presses on an object. Screen and world are one plane, and a ray hits what is under the finger.
namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition { get; set; }

		public static Vector3 acceleration { get; set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.down_frame == Engine.frame;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Engine.held;
		}
	}

	public class Camera : Behaviour
	{
		static Camera main_camera;

		public static Camera main {
			get {
				if (main_camera == null) {
					main_camera = new GameObject("Main Camera").AddComponent<Camera>();
				}
				return main_camera;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(position);
		}
	}

	public struct Ray
	{
		public Vector3 origin;

		public Ray(Vector3 origin)
		{
			this.origin = origin;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>Hits the object under the finger when it is active and its collider enabled.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float max_distance = Mathf.Infinity)
		{
			hit = new RaycastHit();
			if (Engine.over == null || !Hits(Engine.over)) {
				return false;
			}
			hit.collider = Engine.over.GetComponent<Collider>();
			return true;
		}

		internal static bool Hits(GameObject obj)
		{
			var collider = obj.GetComponent<Collider>();
			return obj.activeSelf && !obj.destroyed && collider != null && collider.enabled;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Collider2D : Behaviour
	{
	}
}
