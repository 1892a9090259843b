// Stand-in for UnityEngine.SystemInfo (Unity engine): this machine's name and system.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel { get { return RuntimeInformation.OSDescription; } }

        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }
}
