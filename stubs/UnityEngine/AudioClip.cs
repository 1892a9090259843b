// Stand-in for UnityEngine.AudioClip (Unity engine): a named placeholder.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
