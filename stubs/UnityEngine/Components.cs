// Stand-in for the Unity engine's built-in components and assets that the scripts use: textures,
// the legacy GUI elements, Animator, colliders, Rigidbody, AudioSource, Camera and WaitForSeconds.
// Nothing is drawn, animated, simulated or heard; each keeps its state.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		// True when the screen point lies in the element's rectangle.
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero, size = Vector3.one;
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	// A force changes the velocity over one physics step (a mass of 1); nothing is moved by it.
	public class Rigidbody : Component
	{
		const float PhysicsStep = 0.02f;
		public float drag;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity = velocity + force * (mode == ForceMode.Force || mode == ForceMode.Acceleration ? PhysicsStep : 1);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get { return EngineHost.Components.OfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera" && c.gameObject.activeInHierarchy); }
		}

		// A ray from the camera through the screen point, for its field of view and rotation.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float up = (float)Math.Tan(fieldOfView * Math.PI / 360), side = up * Screen.width / Screen.height;
			var local = new Vector3((2 * position.x / Screen.width - 1) * side, (2 * position.y / Screen.height - 1) * up, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
