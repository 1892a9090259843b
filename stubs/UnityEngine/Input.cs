// Stand-in for UnityEngine.Input (Unity engine): the keys that the host pressed for this frame.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.s_keys.Contains(key);
        }
    }
}
