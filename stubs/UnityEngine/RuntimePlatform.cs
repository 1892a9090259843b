// Stand-in for UnityEngine.RuntimePlatform (Unity engine).
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer,
        WindowsEditor,
        LinuxPlayer,
        Android
    }
}
