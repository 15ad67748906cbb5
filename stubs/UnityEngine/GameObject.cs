// A stand-in for the Unity engine, not Unity: GameObject and Transform.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene being played.
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // Unlike Unity, no OnEnable or OnDisable message is sent here.
            activeSelf = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        // A child moves with its parent; setting the parent keeps the world position, as in Unity.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform = value;
                position = world;
            }
        }

        public Vector3 position
        {
            // World position only adds the parents' positions, ignoring their scale and rotation,
            // unlike Unity.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform root => parent == null ? this : parent.root;
    }
}
