/*
 * Shows a collected item as a flying icon. BloodFly takes a pooled FlyItem, gives it the sprite
 * for CollectID, maps CollectItemObj's world position through the 3D camera to a canvas-local
 * point and starts the flight there. Callers set CollectItemObj and CollectID beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

//碰到收集品时的界面表现
public class HitCollectItemShowUIController : MonoBehaviour {

    public static HitCollectItemShowUIController Instance;

    public Camera camera3d;
    public Canvas canvas;
    public GameObject CollectItemObj;
    public int CollectID;

    void Awake() {
        Instance = this;
    }

    public void BloodFly() {
        SpawnPoolManagerController pool = BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory;
        GameObject fly = pool.SpawnGameObjectByName("FlyItem");
        fly.GetComponent<Image>().sprite = RwardTypeSpritControl.s_rwardTypeSpriiteControl.CollectTypes[CollectID];
        if (camera3d == null) {
            camera3d = BearMainController.s_bearMainController.GameingControllerMemory.camera3dObjectMemory.transform.GetChild(0).GetComponent<Camera>();
        }
        Vector2 point;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, camera3d.WorldToScreenPoint(CollectItemObj.transform.position), canvas.worldCamera, out point)) {
            fly.GetComponent<CollectFlyItem>().MoveToMiddl(point);
        } else {
            pool.DespawnObject(fly);
        }
    }
}
