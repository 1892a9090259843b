// Stand-in for UnityEngine.Camera (Unity engine): an orthographic projection onto its screen.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public int pixelWidth = 1280;
        public int pixelHeight = 720;
        public float orthographicSize = 5f;

        /// <summary>
        /// Unlike Unity, camera rotation and perspective are ignored here.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixelsPerUnit = pixelHeight / (2 * orthographicSize);
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x * pixelsPerUnit + pixelWidth / 2f, offset.y * pixelsPerUnit + pixelHeight / 2f, offset.z);
        }
    }
}
