// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string object_name;
		internal bool destroyed;

		public virtual string name { get => object_name; set => object_name = value; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Only a GameObject can be cloned here, and any other Object fails the cast. Unity's
		/// Instantiate also copies a component's GameObject and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) => Engine.Clone((GameObject)original, null, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Engine.Clone((GameObject)original, position, rotation);

		/// <summary>
		/// Only GameObjects can be destroyed here; Unity's Destroy also removes a single component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Engine.Destroy((GameObject)obj, t);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active_self = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active_self;
		public bool activeInHierarchy => active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (value == active_self) return;
			if (!value) Engine.StopAll(Engine.Subtree(this).Where(g => g.activeInHierarchy));
			active_self = value;
			if (value) Engine.Enable(Engine.Subtree(this).Where(g => g.activeInHierarchy));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { owner = this };
			components.Add(c);
			if (c is MonoBehaviour && activeInHierarchy) Engine.Enable(new[] { this });
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public void SendMessage(string method) => Engine.Send(this, method, Array.Empty<object>());
		public void SendMessage(string method, object value) => Engine.Send(this, method, new[] { value });

		/// <summary>
		/// Matches the name only; Unity's Find also accepts a slash-separated path through the
		/// hierarchy.
		/// </summary>
		public static GameObject Find(string name) =>
			Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject => owner;
		public Transform transform => owner.transform;
		public string tag => owner.tag;
		public override string name { get => owner.name; set => owner.name = value; }

		public T GetComponent<T>() where T : class => owner.GetComponent<T>();
		public void SendMessage(string method, object value) => owner.SendMessage(method, value);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so changing it calls no OnEnable or OnDisable; Unity's enabled property
		/// does.
		/// </summary>
		public bool enabled = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resume_at;
		internal int frame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public Coroutine StartCoroutine(string method) => StartCoroutine((IEnumerator)Engine.Call(this, method));

		public void InvokeRepeating(string method, float time, float rate) =>
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = method, at = Time.time + time, rate = rate });

		public void CancelInvoke(string method) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == method);

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		Transform parent_transform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 local_position;
		internal Quaternion local_rotation = Quaternion.identity;

		public Transform parent
		{
			get => parent_transform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parent_transform?.children.Remove(this);
				parent_transform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild(int index) => children[index];

		public Vector3 localPosition { get => local_position; set => local_position = value; }

		public Vector3 position
		{
			get => parent == null ? local_position : parent.position + parent.rotation * local_position;
			set => local_position = parent == null ? value : parent.rotation.inverse * (value - parent.position);
		}

		internal Quaternion rotation
		{
			get => parent == null ? local_rotation : parent.rotation * local_rotation;
			set => local_rotation = parent == null ? value : parent.rotation.inverse * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 right => rotation * Vector3.right;

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
