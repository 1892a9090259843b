// Stand-in for UnityEngine.GameObject (Unity engine): components, children, activation and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal List<Component> m_components = new List<Component>();
        Transform m_transform;

        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws for a tag the project does
        /// not define.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            activeSelf = true;
            m_transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            m_transform.gameObject = this;
            m_components.Add(m_transform);
            Engine.s_objects.Add(this);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform))
                    AddComponent(type);
            }
        }

        public Transform transform { get { return m_transform; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Matches the whole name only; Unity's Find also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.s_objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            m_components.Add(component);
            if (activeInHierarchy)
                component.Activate(true);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)m_components.Find(c => c is T);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (wasActive != activeInHierarchy)
                Activate(activeInHierarchy);
        }

        /// <summary>
        /// A message that no component handles is dropped silently here, whereas Unity's default
        /// options log an error.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in m_components.ToArray())
                Engine.Send(component, methodName, value);
        }

        internal void Activate(bool active)
        {
            foreach (Component component in m_components.ToArray())
                component.Activate(active);
            foreach (Transform child in transform.m_children.ToArray())
            {
                if (child.gameObject.activeSelf)
                    child.gameObject.Activate(active);
            }
        }

        internal GameObject Clone(Transform parent, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(name, transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            clone.tag = tag;
            clone.activeSelf = activeSelf;
            clone.transform.parent = parent;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localScale = transform.localScale;
            if (transform is RectTransform)
                ((RectTransform)clone.transform).sizeDelta = ((RectTransform)transform).sizeDelta;
            map[this] = clone;
            map[transform] = clone.transform;
            foreach (Component component in m_components)
            {
                if (component is Transform)
                    continue;
                Component copy = component.CloneTo(clone);
                clone.m_components.Add(copy);
                map[component] = copy;
            }
            foreach (Transform child in transform.m_children.ToArray())
                child.gameObject.Clone(clone.transform, map);
            return clone;
        }

        /// <summary>
        /// No OnDestroy message is sent here, unlike Unity.
        /// </summary>
        internal void DestroyNow()
        {
            if (m_destroyed)
                return;
            if (activeInHierarchy)
                Activate(false);
            foreach (Transform child in transform.m_children.ToArray())
                child.gameObject.DestroyNow();
            transform.parent = null;
            foreach (Component component in m_components)
                component.m_destroyed = true;
            m_destroyed = true;
            Engine.s_objects.Remove(this);
        }
    }
}
