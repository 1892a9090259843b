/*
 * Starts a purchase by having the activity run doBilling_zm on its UI thread with the index and
 * callback name. Awake publishes Instance.
 */
using UnityEngine;

public class ZmAndroid : MonoBehaviour {

    public static ZmAndroid Instance;

    void Awake() {
        Instance = this;
    }

    public void doBilling(int index, string callback) {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("runOnUiThread", new AndroidJavaRunnable(delegate { activity.Call("doBilling_zm", index, callback); }));
    }
}
