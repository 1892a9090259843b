/*
 * Shows the in-battle prop shop panel on request; Scene hides it at start.
 */
using UnityEngine;

//战斗中道具商店
public class CombatShop : MonoBehaviour {

    public static CombatShop Instance;

    public GameObject propShop;

    void Awake() {
        Instance = this;
    }

    public void OpenPropShop() {
        propShop.SetActive(true);
    }
}
