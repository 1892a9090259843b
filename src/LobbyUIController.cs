/*
 * SetPlayer activates only the panel whose index equals GameBean.player_selectPlayerID, so with id
 * 2 the panels 0, 1 and 3 hide.
 */
using UnityEngine;

//大厅界面
public class LobbyUIController : MonoBehaviour {

    public static LobbyUIController s_lobbyUIController;

    public DataBeanMenuUI m_dataBeanMenuUI;
    public GameObject[] players;

    void Awake() {
        s_lobbyUIController = this;
    }

    public void SetPlayer() {
        for (int i = 0; i < players.Length; i++) {
            players[i].SetActive(i == GameBean.player_selectPlayerID);
        }
    }
}
