/*
 * Publishes the collectible sprites, indexed by collectible id, through s_rwardTypeSpriiteControl.
 */
using UnityEngine;

//奖励类型图片
public class RwardTypeSpritControl : MonoBehaviour {

    public static RwardTypeSpritControl s_rwardTypeSpriiteControl;

    public Sprite[] CollectTypes;

    void Awake() {
        s_rwardTypeSpriiteControl = this;
    }
}
