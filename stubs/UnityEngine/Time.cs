// Stand-in for UnityEngine.Time (Unity engine): the step of the frame that runs.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }
}
