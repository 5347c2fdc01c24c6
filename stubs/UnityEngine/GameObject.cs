// Stands in for the Unity engine's objects: a scene of named objects, each holding components.
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		public string name;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; } = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		// Like the engine's, this finds active objects only.
		public static GameObject Find(string name) => scene.FirstOrDefault(o => o.activeSelf && o.name == name);

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// What [RequireComponent] names and the object lacks is added first.
		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the named method, private ones too, on each MonoBehaviour: how the engine calls Start and Update.
		public void SendMessage(string methodName)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
	}

	// Rotation is not modelled: Translate moves the position by as much.
	public class Transform
	{
		public Vector3 position;

		public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type) => this.type = type;
	}
}
