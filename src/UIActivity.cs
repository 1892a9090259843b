/*
 * Activity screen that publishes Instance and a playerID field.
 */
using UnityEngine;

//活动界面
public class UIActivity : MonoBehaviour {

    public static UIActivity Instance;

    public int playerID;

    void Awake() {
        Instance = this;
    }
}
