// Stand-in for the Unity engine, the host program this machine lacks: the values and plain components
// the game's scripts call. They keep their state; nothing moves by physics, sounds or is drawn.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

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
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		/// <summary>The sum of the forces added; with no physics nothing moves by it.</summary>
		public Vector3 addedForce;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce(float x, float y, float z)
		{
			addedForce += new Vector3(x, y, z);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Collider otherCollider;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void UnPause()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>A one-shot sound; there is no sound here, so it leaves no trace.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
	}

	public class Material : Object
	{
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
