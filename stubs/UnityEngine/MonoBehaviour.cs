// Stand-in for UnityEngine.MonoBehaviour (Unity engine): a game script, with calls delayed by name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal List<KeyValuePair<string, float>> m_invokes = new List<KeyValuePair<string, float>>();

        public void Invoke(string methodName, float time)
        {
            m_invokes.Add(new KeyValuePair<string, float>(methodName, Engine.s_time + time));
        }

        internal override Component CloneTo(GameObject clone)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CloneTo(clone);
            copy.m_invokes = new List<KeyValuePair<string, float>>();
            return copy;
        }
    }
}
