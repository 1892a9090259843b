// Stand-in for UnityEngine.AndroidJavaClass (Unity's Java bridge): a Java class of the phone stand-in.
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
