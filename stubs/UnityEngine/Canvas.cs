// Stand-in for UnityEngine.Canvas (Unity engine).
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }
}
