// A stand-in for the Unity engine, not Unity: Object, Component, Behaviour and MonoBehaviour.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static void Destroy(Object obj)
        {
            // A destroyed component keeps running here, since only its GameObject's flag is
            // checked; Unity removes the component.
            obj.destroyed = true;
        }

        // Clones a prefab with its tag and components, as "<name>(Clone)", into the scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored, and children are not cloned, unlike Unity.
            var clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.transform.position = position;
            foreach (var component in original.components)
            {
                clone.components.Add(component.CloneFor(clone));
            }
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CloneFor(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }

        // Unity's messages (Start, Update, OnTriggerEnter2D) are private methods found by name.
        internal void Send(string message, params object[] args)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
