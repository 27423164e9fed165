// Stands in for the Unity engine: objects, components and behaviours of a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            // Components are copied field by field, so references between them still point at the
            // original's components, which Unity remaps to the clone. The clone also starts active
            // whatever the original's state.
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                component.CopyTo(clone);
            }
            clone.transform.position = position;
            Console.WriteLine(FormattableString.Invariant($"created: {clone.name} at ({position.x:0.##}, {position.y:0.##})"));
            return clone;
        }

        public static void Destroy(GameObject obj)
        {
            // The object leaves the scene at once, whereas Unity destroys it only after the
            // current update loop.
            GameObject.scene.Remove(obj);
            Console.WriteLine("destroyed: " + obj.name);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform { get; }
        bool active = true;

        public bool activeSelf => active;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            scene.Remove(prefab);
            return prefab;
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(o => o.name == name && o.activeSelf);
        }

        internal bool Running()
        {
            return activeSelf && scene.Contains(this);
        }

        public void SetActive(bool value)
        {
            Engine.Change(ref active, value, name + (value ? ": shown" : ": hidden"));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            return ((Component)Activator.CreateInstance(componentType)).CopyTo(this);
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component receives passes silently here, whereas Unity by default
            // logs an error.
            foreach (Component component in components.ToArray())
            {
                Engine.Call(component, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }
        public Transform transform => gameObject.transform;
        public override string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = gameObject == null ? this : (Component)MemberwiseClone();
            copy.gameObject = owner;
            owner.components.Add(copy);
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set { Engine.Change(ref on, value, name + " " + GetType().Name + (value ? ": on" : ": off")); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }
}
