// Stand-in for Unity 4's built-in components and assets: physics is not rebuilt (a Rigidbody moves its object by its
// velocity unless frozen; the host raises triggers and collisions); audio, cameras, textures and GUI keep state, draw nothing.
using System;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public bool isKinematic { get; set; }
		internal bool enabled { get { return !isKinematic; } }
		internal void Move(float dt)
		{
			if ((constraints & RigidbodyConstraints.FreezePosition) == 0) transform.position += velocity * dt;
			if ((constraints & RigidbodyConstraints.FreezeRotation) == 0) transform.Rotate(angularVelocity * (dt * 57.29578f), Space.World);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
		// an object whose collider sits on a child (a car body) touches with that child's collider, as in Unity
		internal static Collider Of(GameObject g) { return g.GetComponent<Collider>() ?? g.transform.children.ConvertAll(t => t.gameObject.GetComponent<Collider>()).Find(c => c != null) ?? g.AddComponent<Collider>(); }
	}

	public class Collision
	{
		public Transform transform { get; internal set; }
		public GameObject gameObject { get { return transform.gameObject; } }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }
		public int priority { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1;
	}

	public class Camera : Behaviour { }
	public class MeshRenderer : Component { }
	public class GUISkin : Object { }

	public class Texture : Object
	{
		public int width { get; set; } = 64;
		public int height { get; set; } = 64;
	}

	public class Texture2D : Texture { }

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void Label(Rect position, string text) { }
	}
}
