// Stand-in for UnityEngine.UI.Image (Unity engine).
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
