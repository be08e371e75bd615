// Stand-in for the Unity engine, the host of the game's scripts: no part of the game.
// The objects of a scene: Object, GameObject, Component, MonoBehaviour and Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;
		public string name;

		// A destroyed object, like a missing one, is false.
		public static implicit operator bool(Object objeto) {
			return objeto != null && !objeto.destroyed;
		}

		public static void Destroy(Object obj) {
			Engine.Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t) {
			Engine.Destroy(obj, t);
		}

		// Copies the original's object with its components and their field values, active.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject prefab = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(prefab.name + "(Clone)");
			copy.tag = prefab.tag;
			copy.layer = prefab.layer;
			copy.transform.localScale = prefab.transform.localScale;
			copy.transform.rotation = rotation;
			copy.transform.position = position;
			foreach (Component component in prefab.components) {
				if (component is Transform) {
					continue;
				}
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour) {
					behaviour.started = false;
				}
				copy.components.Add(clone);
			}
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		// The component's constructor runs, as the engine's does.
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			foreach (Component component in components) {
				if (type.IsInstanceOfType(component)) {
					return component;
				}
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Rigidbody2D rigidbody2D {
			get { return GetComponent<Rigidbody2D>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		// A disabled behaviour gets no FixedUpdate, Update or OnGUI; messages still reach it.
		public bool enabled = true;

		// Calls the named method of this behaviour time seconds of game time later.
		public void Invoke(string methodName, float time) {
			Engine.Invoke(this, methodName, time);
		}

		// Drops the pending calls of the named method.
		public void CancelInvoke(string methodName) {
			Engine.CancelInvoke(this, methodName);
		}
	}

	public class Transform : Component {
		private Vector3 worldPosition;
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		// The position in the world; moving an object moves its children with it.
		public Vector3 position {
			get { return worldPosition; }
			set {
				Vector3 delta = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) {
					child.position = child.position + delta;
				}
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
			}
		}

		// Moves along the object's own rotated axes, not scaled.
		public void Translate(Vector3 translation) {
			position = position + TransformDirection(translation);
		}

		public void Rotate(Vector3 eulerAngles) {
			rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return rotation * direction;
		}
	}
}
