/*
 * Holds the client-to-server link singleton. Start runs InitFunc, which publishes Instance. Only
 * when the main controller's isConnect flag is set does it go on to cache GameSystemController,
 * point Contant's endpoint table at serverUrl and log the saved "localbean" preference.
 */
using UnityEngine;
using LitJson;
using System;

//链接，客户端与服务器之间的链接
public class ConnectController : MonoBehaviour {

    public static ConnectController Instance;

    internal GameDataController m_gameDataController;
    GameSystemController gameSystem;
    public void Initlization(GameDataController gameDataController) {
        m_gameDataController = gameDataController;
    }

    void InitFunc() {
        Instance = this;     
        // Instance is assigned before this check, so it exists even when the game runs without a
        // connection.
        if (!BearMainController.s_bearMainController.isConnect)
        {
            return;
        }
        gameSystem = GameSystemController.Instance;
        Contant.setURL(Contant.serverUrl);
        Debug.Log("ConnectController");     

        String startJson = PlayerPrefs.GetString("localbean");
        Debug.Log(startJson);
        Debug.Log("ConnectController END");

    }

    // Use this for initialization
	void Start () {
        InitFunc();
	}
	
	// Update is called once per frame
	void Update () {
	}

}
