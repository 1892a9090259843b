// Stand-in for the Unity engine's player loop: the host advances it one frame at a time.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> s_objects = new List<GameObject>();
        internal static List<KeyValuePair<GameObject, float>> s_destroys = new List<KeyValuePair<GameObject, float>>();
        internal static HashSet<KeyCode> s_keys = new HashSet<KeyCode>();
        internal static float s_time;
        internal static bool s_quit;
        static Dictionary<KeyValuePair<Type, string>, MethodInfo> s_methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        static Engine()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public static bool hasQuit { get { return s_quit; } }

        public static void PressKey(KeyCode key)
        {
            s_keys.Add(key);
        }

        public static void Clear()
        {
            foreach (GameObject go in s_objects.ToArray())
                go.DestroyNow();
            s_destroys.Clear();
            s_keys.Clear();
            s_quit = false;
        }

        /// <summary>
        /// One frame runs Start, Update, due Invoke calls and due destroys; Unity's FixedUpdate,
        /// LateUpdate and coroutines have no counterpart here.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            s_time += deltaTime;
            List<Component> live = new List<Component>();
            foreach (GameObject go in s_objects.ToArray())
            {
                if (go.activeInHierarchy)
                    live.AddRange(go.m_components.FindAll(c => !(c is Behaviour) || ((Behaviour)c).enabled));
            }
            foreach (Component component in live)
            {
                if (!component.m_started && component.gameObject.activeInHierarchy)
                {
                    component.m_started = true;
                    Send(component, "Start", null);
                }
            }
            foreach (Component component in live)
            {
                if (component && component.gameObject.activeInHierarchy)
                    Send(component, "Update", null);
            }
            foreach (Component component in live)
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null)
                    continue;
                foreach (KeyValuePair<string, float> invoke in behaviour.m_invokes.ToArray())
                {
                    if (invoke.Value <= s_time && behaviour.m_invokes.Remove(invoke))
                        Send(behaviour, invoke.Key, null);
                }
            }
            foreach (KeyValuePair<GameObject, float> destroy in s_destroys.ToArray())
            {
                if (destroy.Value <= s_time && s_destroys.Remove(destroy))
                    destroy.Key.DestroyNow();
            }
            s_keys.Clear();
        }

        internal static void Send(Component component, string methodName, object value)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(component.GetType(), methodName);
            MethodInfo method;
            if (!s_methods.TryGetValue(key, out method))
            {
                for (Type type = key.Key; method == null && type != null; type = type.BaseType)
                    method = type.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                s_methods[key] = method;
            }
            if (method == null || component.m_destroyed)
                return;
            try
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }
}
