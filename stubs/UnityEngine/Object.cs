// A plain stand-in for the Unity engine, not Unity: objects, components and transforms,
// only as far as the scripts in src/ and the example host use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
    public class Object {
        public virtual string name { get; set; }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
            Component part = original as Component;
            GameObject source = part != null ? part.gameObject : (GameObject)original;
            GameObject clone = source.Clone(null);
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Wake();
            return part != null ? clone.components[source.components.IndexOf(part)] : clone;
        }

        public static void Destroy(Object obj) {
            // A Component argument fails this cast and throws, while Unity's Destroy removes just
            // that component.
            Engine.Destroy((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target) {
            Component part = target as Component;
            (part != null ? part.gameObject : (GameObject)target).keep = true;
        }
    }

    public sealed class GameObject : Object {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool live, keep;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Join(this);
        }

        public Renderer renderer {
            get { return (Renderer)GetComponent(typeof(Renderer)); }
        }

        public T AddComponent<T>() where T : Component, new() {
            T part = new T();
            part.go = this;
            components.Add(part);
            return part;
        }

        public Component GetComponent(Type type) {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public Component GetComponent(string type) {
            return components.FirstOrDefault(part => part.GetType().Name == type);
        }

        public Component[] GetComponents(Type type) {
            return components.Where(type.IsInstanceOfType).ToArray();
        }

        // "/Name" finds a root object, "Name" any object.
        public static GameObject Find(string name) {
            return Engine.objects.FirstOrDefault(o => o.name == name || o.transform.parent == null && "/" + o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) {
            return Engine.objects.Where(o => o.tag == tag).ToArray();
        }

        internal GameObject Clone(Transform parent) {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.transform.parent = parent;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            // Each component is a field-by-field copy, so a field pointing into the source object
            // still points there in the clone. Unity points such fields at the clone's own parts.
            foreach (Component part in components.Skip(1)) {
                copy.components.Add(part.CopyTo(copy));
            }
            foreach (Transform child in transform.children) {
                child.gameObject.Clone(copy.transform);
            }
            return copy;
        }
    }

    public class Component : Object {
        internal GameObject go;

        public override string name {
            get { return go.name; }
            set { go.name = value; }
        }

        public GameObject gameObject {
            get { return go; }
        }

        public Transform transform {
            get { return go.transform; }
        }

        public Renderer renderer {
            get { return go.renderer; }
        }

        public Rigidbody rigidbody {
            get { return (Rigidbody)GetComponent(typeof(Rigidbody)); }
        }

        public Collider collider {
            get { return (Collider)GetComponent(typeof(Collider)); }
        }

        public AudioSource audio {
            get { return (AudioSource)GetComponent(typeof(AudioSource)); }
        }

        public ParticleEmitter particleEmitter {
            get { return (ParticleEmitter)GetComponent(typeof(ParticleEmitter)); }
        }

        public GUIElement guiElement {
            get { return (GUIElement)GetComponent(typeof(GUIElement)); }
        }

        public GUIText guiText {
            get { return (GUIText)GetComponent(typeof(GUIText)); }
        }

        public Component GetComponent(Type type) {
            return go.GetComponent(type);
        }

        public Component GetComponent(string type) {
            return go.GetComponent(type);
        }

        public void BroadcastMessage(string methodName) {
            Engine.Broadcast(go, methodName);
        }

        internal Component CopyTo(GameObject owner) {
            Component copy = (Component)MemberwiseClone();
            copy.go = owner;
            return copy;
        }
    }

    public sealed class Transform : Component {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent {
            get { return parentTransform; }
            set {
                if (parentTransform != null) {
                    parentTransform.children.Remove(this);
                }
                // Local values stay as they are, so the world pose moves with the new parent.
                // Unity's parent setter keeps the world pose instead.
                parentTransform = value;
                if (value != null) {
                    value.children.Add(this);
                }
            }
        }

        public Vector3 position {
            // Parent scale is left out, unlike Unity, where a child's offset is also scaled by its
            // parents' scales.
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 right {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up {
            get { return rotation * Vector3.up; }
        }

        public Vector3 TransformDirection(Vector3 direction) {
            return rotation * direction;
        }

        // "/Name" finds a root object, "Name" a child of this one.
        public Transform Find(string name) {
            if (name.StartsWith("/")) {
                GameObject root = GameObject.Find(name);
                return root != null ? root.transform : null;
            }
            return children.FirstOrDefault(child => child.name == name);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void Translate(float x, float y, float z) {
            position = position + TransformDirection(new Vector3(x, y, z));
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle) {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        public void LookAt(Transform target) {
            rotation = Quaternion.LookRotation(target.position - position);
        }
    }
}
