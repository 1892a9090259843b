/*
 * Leaving a level sets ProcessController.curUiState to the lobby when gamingBackId is 0, and to
 * the level map otherwise.
 */
using UnityEngine;

//游戏中界面
public class GameingUIController : MonoBehaviour {

    public static GameingUIController Instance;

    void Awake() {
        Instance = this;
    }

    public void BackLobbyButtonClick() {
        ProcessController.curUiState = LoadingUiController.Instance.gamingBackId == 0 ? ProcessController.UiState.Lobby : ProcessController.UiState.LevelMap;
    }
}
