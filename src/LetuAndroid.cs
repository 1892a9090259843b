/*
 * Starts a purchase by having the activity run doBilling_letu on its UI thread with the index and
 * callback name. Awake publishes Instance.
 */
using UnityEngine;

public class LetuAndroid : MonoBehaviour {

    public static LetuAndroid Instance;

    void Awake() {
        Instance = this;
    }

    public void doBilling(int index, string callback) {
        AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("runOnUiThread", new AndroidJavaRunnable(delegate { activity.Call("doBilling_letu", index, callback); }));
    }
}
