// Stand-in for Unity's built-in components and assets: audio, Animator, a plain Rigidbody and Physics on the
// ground plane y = 0 with trigger boxes, Camera, renderers, materials, textures, sprites and TextMesh.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class Texture : Object
	{
		internal int w = 128, h = 128;

		public int width => w;
		public int height => h;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { w = width; h = height; }
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Texture mainTexture;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 offset) => offsets[name] = offset;
		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var offset) ? offset : new Vector2(0, 0);
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		public static Camera main =>
			Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
				.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;

		/// <summary>
		/// Prints the clip name and loop flag instead of playing sound; Stop and PlayOneShot
		/// likewise only print.
		/// </summary>
		public void Play() => Engine.Output.WriteLine($"[music] {clip?.name}{(loop ? " (loop)" : "")}");
		public void Stop() => Engine.Output.WriteLine("[music] stop");
		public void PlayOneShot(AudioClip one_shot) => Engine.Output.WriteLine($"[sound] {one_shot?.name}");
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		/// <summary>
		/// Matches only the full "Base Layer." path, while Unity's IsName also accepts the bare
		/// state name.
		/// </summary>
		public bool IsName(string name) => name == "Base Layer." + state;
	}

	// The host gives each Animator its states, the part a controller asset plays in Unity.
	public class Animator : Behaviour
	{
		class State
		{
			internal string name, condition, curve;
			internal float seconds;
		}

		readonly List<State> states = new List<State>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		State current;
		float entered;

		// A state is entered when its bool is set true; its curve rises from 0 to 1 over the seconds given.
		public void AddState(string name, string condition, string curve = null, float seconds = 0)
		{
			states.Add(new State { name = name, condition = condition, curve = curve, seconds = seconds });
			if (current == null) Enter(states[0]);
		}

		void Enter(State s)
		{
			current = s;
			entered = Time.time;
		}

		public string state => current?.name;

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
			var s = states.FirstOrDefault(x => x.condition == name);
			if (value && s != null && s != current) Enter(s);
		}

		public float GetFloat(string name)
		{
			if (current == null || current.curve != name) return 0;
			return current.seconds <= 0 ? 1 : Mathf.Clamp((Time.time - entered) / current.seconds, 0, 1);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo { state = current?.name };
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126,
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		internal bool grounded;
		internal readonly HashSet<Collider> inside = new HashSet<Collider>();

		public void AddForce(Vector3 force) => velocity += force * Physics.FixedStep / mass;
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
	}

	/// <summary>
	/// Carries no contact or collider data, unlike Unity's Collision.
	/// </summary>
	public class Collision { }

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Holds(Vector3 p)
		{
			Vector3 d = p - transform.position;
			return Math.Abs(d.x) <= size.x / 2 && Math.Abs(d.y) <= size.y / 2 && Math.Abs(d.z) <= size.z / 2;
		}
	}

	// No physics engine: bodies fall, land on y = 0, roll with friction to rest and enter trigger boxes.
	public static class Physics
	{
		internal const float FixedStep = 0.02f;
		const float friction = 50;

		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		internal static void Step(float dt)
		{
			var live = Engine.objects.Where(g => g.activeInHierarchy).ToList();
			var triggers = live.Select(g => g.GetComponent<BoxCollider>()).Where(c => c != null && c.isTrigger).ToList();
			foreach (var body in live.Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
			{
				if (body.constraints != RigidbodyConstraints.None) continue;
				Transform t = body.transform;
				body.velocity += gravity * dt;
				Vector3 p = t.position + body.velocity * dt;
				bool landed = false;
				if (p.y <= 0 && body.velocity.y <= 0)
				{
					p.y = 0;
					body.velocity.y = 0;
					landed = !body.grounded;
					body.grounded = true;
					var flat = new Vector3(body.velocity.x, 0, body.velocity.z);
					float speed = flat.magnitude - friction * dt;
					body.velocity = speed > 0.5f ? flat.normalized * speed : Vector3.zero;
				}
				else body.grounded = false;
				t.position = p;
				if (landed) Engine.Send(body.gameObject, "OnCollisionEnter", new object[] { new Collision() }, false);
				foreach (var c in triggers)
				{
					bool now = c.Holds(p);
					if (now && body.inside.Add(c)) Engine.Send(body.gameObject, "OnTriggerEnter", new object[] { c }, false);
					else if (!now) body.inside.Remove(c);
				}
			}
		}
	}
}
