/*
 * The close methods hide their panels, and openShowSucc writes a message and then activates its
 * Text. GetVipRward grants 10000 gold and 100 diamonds through showReward with the prompt shown.
 */
using UnityEngine;
using UnityEngine.UI;

//商店
public class Shop : MonoBehaviour {

    public static Shop Instance;

    public GameObject propPanel;
    public Text succText;
    public GameObject bear3Panel;
    public GameObject daojulibaoPanel;
    public GameObject xinshouPanel;
    public GameObject yuekaPanel;

    void Awake() {
        Instance = this;
    }

    public void openShowSucc(string text) {
        succText.text = text;
        succText.gameObject.SetActive(true);
    }

    public void CloseBear3Panel() {
        bear3Panel.SetActive(false);
    }

    public void closeDaojulibao() {
        daojulibaoPanel.SetActive(false);
    }

    public void closeXinshou() {
        xinshouPanel.SetActive(false);
    }

    public void closeYuekaPlane() {
        yuekaPanel.SetActive(false);
    }

    public void GetVipRward() {
        // showReward maps types 0 and 1 to gold and diamonds.
        GameDataController.s_gameDataController.showReward(new int[] { 0, 1 }, new int[] { 10000, 100 }, true);
    }
}
