// Stand-in for UnityEngine.AndroidJavaRunnable (Unity's Java bridge).
namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();
}
