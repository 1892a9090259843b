/*
 * Holds in-game references that Scene fills: the player controller, and the 3D camera root whose
 * first child is the camera.
 */
using System.Collections.Generic;
using UnityEngine;

//游戏中控制
public class GameingController : MonoBehaviour {

    public static GameingController Instance;

    public PlayerController PlayerControllerMemory;
    public List<GameObject> GoldPooList = new List<GameObject>();
    public GameObject camera3dObjectMemory;

    void Awake() {
        Instance = this;
    }
}
