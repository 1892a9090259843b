// Stand-in for UnityEngine.Component (Unity engine): a part of a game object, told of its life by message name.
namespace UnityEngine
{
    public class Component : Object
    {
        internal bool m_awoken;
        internal bool m_started;

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        internal virtual Component CloneTo(GameObject clone)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = clone;
            copy.m_awoken = false;
            copy.m_started = false;
            return copy;
        }

        /// <summary>
        /// Unlike Unity, OnEnable and OnDisable reach a disabled Behaviour here too.
        /// </summary>
        internal void Activate(bool active)
        {
            if (active && !m_awoken)
            {
                m_awoken = true;
                Engine.Send(this, "Awake", null);
            }
            Engine.Send(this, active ? "OnEnable" : "OnDisable", null);
        }
    }
}
