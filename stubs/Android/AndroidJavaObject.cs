// Stand-in for the phone's Java side: com.unity3d.player.UnityPlayer's currentActivity. It answers the game as
// UnitySendMessage does, by a message to the game object named receiver. Every purchase answers unpaid unless a
// test sets paid.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static string receiver = "SDKControl";
        public static string switches = string.Empty;
        public static bool paid;

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject();
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName != "runOnUiThread")
                Debug.Log("Phone: " + methodName + " " + string.Join(" ", args));
            if (methodName == "runOnUiThread")
                ((AndroidJavaRunnable)args[0])();
            else if (methodName == "getCS")
                UnitySendMessage((string)args[0], switches);
            else if (methodName == "getUID")
                UnitySendMessage((string)args[0], SystemInfo.deviceUniqueIdentifier);
            else if (methodName == "exitWithUI")
                Application.Quit();
            else if (methodName.StartsWith("doBilling"))
            {
                int callback = Array.FindIndex(args, a => a is string);
                UnitySendMessage(paid ? (string)args[callback] : "failCallBack", args[callback - 1].ToString());
            }
        }

        static void UnitySendMessage(string methodName, string message)
        {
            GameObject.Find(receiver).SendMessage(methodName, message);
        }
    }
}
