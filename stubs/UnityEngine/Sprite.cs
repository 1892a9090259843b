// Stand-in for UnityEngine.Sprite (Unity engine): a named placeholder.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
