// Stand-in for UnityEngine.RectTransformUtility (Unity engine): a screen point in a rect that spans the screen.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Rect area = rect.rect;
            localPoint = new Vector2(screenPoint.x + area.x, screenPoint.y + area.y);
            return area.Contains(localPoint);
        }
    }
}
