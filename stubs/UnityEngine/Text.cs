// Stand-in for UnityEngine.UI.Text (Unity engine).
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color = new Color(1, 1, 1, 1);
    }
}
