// Stand-in for UnityEngine.Application (Unity engine): the platform is set by the host.
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "Program");

        public static void Quit()
        {
            Engine.s_quit = true;
        }
    }
}
