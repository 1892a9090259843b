// Stand-in for UnityEngine.Object (Unity engine): names, cloning, destroying, and a destroyed object equal to null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_destroyed;

        public virtual string name { get; set; }

        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = source.Clone(null, map);
            clone.name = source.name + "(Clone)";
            foreach (Object copy in map.Values)
            {
                for (Type type = copy.GetType(); copy is Component && type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        Object value = field.GetValue(copy) as Object;
                        if (!ReferenceEquals(value, null) && map.ContainsKey(value))
                            field.SetValue(copy, map[value]);
                    }
                }
            }
            if (clone.activeInHierarchy)
                clone.Activate(true);
            return map[original];
        }

        /// <summary>
        /// Destroying a component or asset does nothing here, whereas Unity removes it.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj is GameObject)
                Engine.s_destroys.Add(new KeyValuePair<GameObject, float>((GameObject)obj, Engine.s_time + t));
        }

        static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.m_destroyed;
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
