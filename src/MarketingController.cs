/*
 * Keeps the server's marketing switches in isOn and closes its popups. Init reads the
 * comma-separated reply into isOn in order, at most 39 values, and a value that is not a number
 * becomes 0.
 */
using UnityEngine;

//营销开关与弹窗
public class MarketingController : MonoBehaviour {

    public static MarketingController Instance;

    public int[] isOn = new int[39];
    public GameObject bearPanel;
    public GameObject diamondPanel;
    public GameObject goldPanel;

    void Awake() {
        Instance = this;
    }

    public void Init(string msg) {
        string[] values = msg.Split(',');
        // For example, "1,0,x" sets entries 0 to 2 to 1, 0 and 0; later entries keep their values.
        for (int i = 0; i < values.Length && i < isOn.Length; i++) {
            int.TryParse(values[i], out isOn[i]);
        }
    }

    public void CloseBear() {
        bearPanel.SetActive(false);
    }

    public void CloseDiamondPanel() {
        diamondPanel.SetActive(false);
    }

    public void CloseGoldPanel() {
        goldPanel.SetActive(false);
    }

    public void EntryBossLvAfterBuyVip(bool isBuy) {
        GameBean.isEnterBossLv2 = 0;
        ProcessController.curUiState = ProcessController.UiState.Gaming;
    }
}
