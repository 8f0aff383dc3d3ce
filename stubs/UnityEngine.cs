// A plain stand-in for the Unity engine: the members the scripts call, and the few a host needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Only null gives false here, unlike Unity, where a destroyed object is false too.
		/// </summary>
		public static implicit operator bool(Object o) => o is not null;
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> all = new();
		internal readonly List<Component> components = new();
		public string name, tag;
		public bool activeSelf = true;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Over active objects, the newest first.
		public static GameObject Find(string name) => all.FindLast(g => g.activeSelf && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => all.FindLast(g => g.activeSelf && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
		/// <summary>
		/// Only this component's own method runs here, and a missing name throws
		/// NullReferenceException; Unity calls the method on every MonoBehaviour of the GameObject
		/// and reports a missing receiver as an error.
		/// </summary>
		public void SendMessage(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 eulerAngles
		{
			get
			{
				N.Vector3 forward = rotation * new Vector3(0, 0, 1), up = rotation * new Vector3(0, 1, 0), right = rotation * new Vector3(1, 0, 0);
				return new Vector3(Degrees(MathF.Asin(-forward.Y)), Degrees(MathF.Atan2(forward.X, forward.Z)), Degrees(MathF.Atan2(right.Y, up.Y)));
			}
		}
		static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class MonoBehaviour : Component
	{
		readonly List<IEnumerator> routines = new();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add(routine);
		}

		public void StopAllCoroutines() => routines.Clear();

		// The host's call, once a frame.
		public void StepCoroutines()
		{
			foreach (var routine in routines.ToArray())
				if (!(routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime) > 0) && !routine.MoveNext())
					routines.Remove(routine);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		/// <summary>
		/// Here timeScale never scales deltaTime, unlike Unity, where deltaTime drops to 0 while
		/// timeScale is 0; the host sets both.
		/// </summary>
		public static float deltaTime, timeScale = 1;
	}

	public static class Input
	{
		public static readonly bool[] buttons = new bool[3];
		public static readonly Dictionary<string, float> axes = new();
		public static bool GetMouseButton(int button) => buttons[button];
		/// <summary>
		/// An axis never set gives 0 here, where Unity throws ArgumentException for an axis not set
		/// up.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Vector3.Lerp(a, b, Mathf.Clamp(t, 0, 1));
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		const float Radians = MathF.PI / 180;
		N.Quaternion q;
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians) };
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion { q = N.Quaternion.Lerp(a.q, b.q, Mathf.Clamp(t, 0, 1)) };
		public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation.q);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
