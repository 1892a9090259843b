/*
 * playerJumpOut sets the map player to play jump_out without looping, then calls Reset.
 */
using UnityEngine;

//地图界面
public class menuMapController : MonoBehaviour {

    public static menuMapController s_menuMapContrl;

    public SkeletonAnimation mapPlayer;

    void Awake() {
        s_menuMapContrl = this;
    }

    public void playerJumpOut() {
        mapPlayer.AnimationName = "jump_out";
        mapPlayer.loop = false;
        mapPlayer.Reset();
    }
}
