/*
 * SetSceneProp shows the prop's effect through MyEffect, then records it as curPropId. DropBox
 * places a pooled Box at the player's position.
 */
using UnityEngine;

//主角控制
public class PlayerController : MonoBehaviour {

    public int curPropId;

    public void SetSceneProp(int propId) {
        MyEffect.myEffect.Show_ScenePropEff(propId);
        SetPropEvent(propId);
    }

    public void SetPropEvent(int propId) {
        curPropId = propId;
    }

    public void DropBox() {
        GameObject box = BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.SpawnGameObjectByName("Box");
        box.transform.position = transform.position;
    }
}
