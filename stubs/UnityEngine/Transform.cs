// Stand-in for UnityEngine.Transform (Unity engine): place, scale and parent; a child's position adds its parent's.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A child's world position ignores its parent's scale and rotation, which Unity applies.
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> m_children = new List<Transform>();
        Transform m_parent;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                Vector3 world = position;
                if (m_parent != null)
                    m_parent.m_children.Remove(this);
                m_parent = value;
                if (value != null)
                    value.m_children.Add(this);
                position = world;
            }
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }
    }
}
