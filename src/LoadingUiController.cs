/*
 * gamingBackId chooses where a level exits to: 0 means the lobby, anything else the level map.
 */
using UnityEngine;

//加载界面
public class LoadingUiController : MonoBehaviour {

    public static LoadingUiController Instance;

    public int gamingBackId;

    void Awake() {
        Instance = this;
    }
}
