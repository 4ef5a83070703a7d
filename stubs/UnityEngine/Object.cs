// Stand-in for the Unity engine: objects, their components and the scripts' base class. A new
// GameObject joins the live scene; the host takes a prefab out of it, and Instantiate copies one.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component source = (Component)original;
			GameObject copy = new GameObject(source.gameObject.name);
			copy.tag = source.gameObject.tag;
			copy.components.Clear();
			foreach (Component component in source.gameObject.components) copy.Add(component.Copy());
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour behaviour in copy.components.OfType<MonoBehaviour>().ToList()) Engine.Awake(behaviour);
			return copy.components[source.gameObject.components.IndexOf(source)];
		}

		public static void Destroy(Object obj) {
			// Only a GameObject passes the cast here; Unity's Destroy also takes a single
			// component and removes just that.
			Engine.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).keep = true;
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keep;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)Add(new T());
		}

		public Component AddComponent(System.Type componentType) {
			return Add((Component)System.Activator.CreateInstance(componentType));
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		internal Component Add(Component component) {
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public GUIText guiText {
			get { return gameObject.GetComponent<GUIText>(); }
		}

		public AudioSource audio {
			get { return gameObject.GetComponent<AudioSource>(); }
		}

		public Light light {
			get { return gameObject.GetComponent<Light>(); }
		}

		// There is no parenting, so the message goes to this object's own components.
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) {
			foreach (Component component in gameObject.components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, new[] { System.Convert.ChangeType(value, method.GetParameters()[0].ParameterType) }, null);
			}
		}

		internal Component Copy() {
			// A shallow copy: a field that pointed at another component of the source still points
			// there, while Unity's Instantiate redirects such references to the clone's matching
			// component.
			Component copy = (Component)MemberwiseClone();
			MonoBehaviour behaviour = copy as MonoBehaviour;
			if (behaviour != null) behaviour.awoken = behaviour.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines() {
			Engine.StopCoroutines(this);
		}
	}

	// Transform does not rotate: directions are given back as they are.
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation) {
			position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
		}

		public void Translate(Vector3 translation, Space relativeTo) {
			Translate(translation);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			return direction;
		}
	}
}
