/*
 * Publishes Instance and the flag isCanClick3DObj, which is false until set.
 */
using UnityEngine;

//新手引导
public class GuideController : MonoBehaviour {

    public static GuideController Instance;

    public bool isCanClick3DObj;

    void Awake() {
        Instance = this;
    }
}
