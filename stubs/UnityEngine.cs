// Plain stand-in for the Unity engine, which cannot run here: only the members playerBehaviour calls.
namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Unlike Unity, copies only the name, left without "(Clone)", and the position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => new GameObject(((GameObject)original).name) { transform = { position = position } };
		public static void Destroy(Object obj) { }
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new();
		public string name;
		public int layer;
		public Transform transform = new();
		public Camera camera;
		public Collider collider;
		public GameObject(string name) { this.name = name; scene.Add(this); }
		public static GameObject Find(string name) => scene.Find(o => o.name == name);
	}

	public class Transform
	{
		public Vector3 position, localScale = new(1, 1, 1);
		public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
	}

	public class Collider
	{
		public GameObject gameObject;
		public Rect area;
	}

	public class Camera
	{
		public RenderTexture targetTexture;
	}

	public class RenderTexture
	{
		public static RenderTexture active;
		public Color[,] pixels;
		public int width => pixels.GetLength(0);
		public int height => pixels.GetLength(1);
	}

	public class Texture2D : Object
	{
		Color pixel;
		public Texture2D(int width, int height) { }
		/// <summary>
		/// Unity reads the whole rect; this keeps one pixel, which GetPixel returns for any x and
		/// y.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) => pixel = RenderTexture.active.pixels[(int)source.x, (int)source.y];
		public void Apply() { }
		public Color GetPixel(int x, int y) => pixel;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector2 textureCoord;
	}

	public static class Physics
	{
		/// <summary>
		/// Ignores direction and distance, unlike Unity: only the origin's x and y must lie inside
		/// a collider rect.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			foreach (var o in GameObject.scene)
				if (o.collider is { area: var a } c && origin.x >= a.x && origin.x < a.x + a.width && origin.y >= a.y && origin.y < a.y + a.height)
				{
					hitInfo = new RaycastHit { collider = c, textureCoord = new((origin.x - a.x) / a.width, (origin.y - a.y) / a.height) };
					return true;
				}
			return false;
		}
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public record struct Vector2(float x, float y);
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 forward => new(0, 0, 1);
	}
	public struct Quaternion
	{
		public static Quaternion identity => default;
	}
	public record struct Rect(float x, float y, float width, float height);
	public record struct Color(float r, float g, float b, float a);
}
