/*
 * Starts a purchase or the exit dialog on the Android side. Each call fetches UnityPlayer's
 * currentActivity and has it run a Java method on its UI thread through runOnUiThread. Awake
 * publishes Instance.
 */
using UnityEngine;

public class BaiduAndroid : MonoBehaviour {

    public static BaiduAndroid Instance;

    void Awake() {
        Instance = this;
    }

    public void doBilling(int index, string callback) {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("runOnUiThread", new AndroidJavaRunnable(delegate { activity.Call("doBilling_baidu", index, callback); }));
    }

    public void ExitWithUI() {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("runOnUiThread", new AndroidJavaRunnable(delegate { activity.Call("exitWithUI"); }));
    }
}
