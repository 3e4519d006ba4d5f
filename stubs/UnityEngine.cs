// Plain stand-in for the engine (UnityEngine), with only what is called.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 up = new Vector3(0, 1, 0);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		/// <summary>
		/// A zero vector gives NaN here; Unity returns a zero vector.
		/// </summary>
		internal static Vector3 Normalize(Vector3 a)
		{
			return a / (float) Math.Sqrt(Dot(a, a));
		}

		public override string ToString()
		{
			return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = Vector3.Normalize(direction);
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Material
	{
		public string name;
	}

	public class GameObject
	{
		public static List<GameObject> scene = new List<GameObject>();

		public string name;
		/// <summary>
		/// Any string is accepted as a tag in this stub, while Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Renderer renderer
		{
			get { return (Renderer) transform.GetComponent(typeof(Renderer)); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (GameObject each in scene)
			{
				for (Transform above = each.transform; above != null; above = above.parent)
				{
					if (above == transform)
					{
						found.AddRange(each.components.FindAll(type.IsInstanceOfType));
					}
				}
			}
			return found.ToArray();
		}

		public static GameObject Find(string name)
		{
			return scene.Find(each => each.name == name);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public string name
		{
			get { return gameObject.name; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Camera : Component
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
		/// <summary>
		/// A plain field here: moving a parent does not move its children, unlike Unity.
		/// </summary>
		public Transform parent;

		public void LookAt(Transform target)
		{
			forward = Vector3.Normalize(target.position - position);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			axis = Vector3.Normalize(axis);
			position = point + Rotate(position - point, axis, angle);
			forward = Rotate(forward, axis, angle);
		}

		// Rodrigues' rotation formula.
		private static Vector3 Rotate(Vector3 v, Vector3 k, float degrees)
		{
			float cos = (float) Math.Cos(degrees * Math.PI / 180);
			float sin = (float) Math.Sin(degrees * Math.PI / 180);
			float along = Vector3.Dot(k, v) * (1 - cos);
			return new Vector3(
				v.x * cos + (k.y * v.z - k.z * v.y) * sin + k.x * along,
				v.y * cos + (k.z * v.x - k.x * v.z) * sin + k.y * along,
				v.z * cos + (k.x * v.y - k.y * v.x) * sin + k.z * along);
		}
	}

	public static class Physics
	{
		// A ray that starts inside a sphere does not hit it.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = default(RaycastHit);
			float nearest = maxDistance;
			foreach (GameObject each in GameObject.scene)
			{
				foreach (SphereCollider sphere in each.components.OfType<SphereCollider>())
				{
					Vector3 toCenter = each.transform.position - ray.origin;
					float along = Vector3.Dot(toCenter, ray.direction);
					float inside = sphere.radius * sphere.radius - Vector3.Dot(toCenter, toCenter);
					// NaN where the ray misses.
					float distance = along - (float) Math.Sqrt(inside + along * along);
					if (inside < 0 && along > 0 && distance <= nearest)
					{
						nearest = distance;
						hit.collider = sphere;
					}
				}
			}
			return hit.collider != null;
		}
	}

	public static class Time
	{
		/// <summary>
		/// A settable field in this stub; in Unity it is read-only and set by the engine each
		/// frame.
		/// </summary>
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			// Writes to standard output, where Unity writes to its own log.
			Console.WriteLine(message);
		}
	}
}
