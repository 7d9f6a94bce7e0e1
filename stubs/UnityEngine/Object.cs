// Stand-in for the Unity engine (not the engine itself): the object model, with only the members
// that the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool kept;

		internal virtual bool alive { get { return true; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || !a.alive;
			bool bNull = ReferenceEquals(b, null) || !b.alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return this == other as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Removes the object; it leaves the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			// Unlike Unity, where destroying a component removes only that component, this marks
			// the component's whole GameObject destroyed.
			GameObject gameObject = obj as GameObject ?? ((Component)obj).gameObject;
			gameObject.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}

		/// <summary>A copy of a GameObject with copies of its components, each woken at once.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			// Unlike Unity, the copy takes only the tag and position, not the rotation, active
			// state or children, and MemberwiseClone shares reference fields such as arrays with
			// the original.
			foreach (Component component in source.components) {
				if (!(component is Transform)) {
					copy.add(component.copy());
				}
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool destroyed;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		/// <summary>A GameObject in the loaded scene.</summary>
		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) {
				Engine.scene.Add(this);
			}
		}

		internal override bool alive { get { return !destroyed; } }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			// The engine's serializer never leaves a serializable field empty.
			foreach (FieldInfo field in typeof(T).GetFields()) {
				if (field.GetValue(component) == null && field.FieldType.IsDefined(typeof(SerializableAttribute), false) && !field.FieldType.IsArray
					&& !typeof(Object).IsAssignableFrom(field.FieldType) && field.FieldType.GetConstructor(Type.EmptyTypes) != null) {
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
				}
			}
			return (T)add(component);
		}

		internal Component add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			component.send("Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		/// <summary>Calls the method of that name, private ones too, on each component that has one.</summary>
		public void SendMessage(string methodName, object value)
		{
			// Unlike Unity, whose SendMessage reports an error by default when no component has
			// the method, this does nothing then.
			foreach (Component component in components.ToArray()) {
				component.send(methodName, new object[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		internal override bool alive { get { return ReferenceEquals(gameObject, null) || !gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component copy()
		{
			Component component = (Component)MemberwiseClone();
			component.started = false;
			return component;
		}

		internal void send(string methodName, object[] args)
		{
			int count = args == null ? 0 : args.Length;
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != count) {
				return;
			}
			try {
				method.Invoke(this, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Translate(float x, float y, float z)
		{
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}

		public void Rotate(float x, float y, float z)
		{
			// Unlike Unity, the angles add up without wrapping, so a y of 370 stays 370 where
			// Unity reports 10.
			eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
		}
	}

	public class Collider : Component { }
}
