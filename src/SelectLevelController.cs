/*
 * Level select screen that publishes instince and its b_yueka panel.
 */
using UnityEngine;

//选关界面
public class SelectLevelController : MonoBehaviour {

    public static SelectLevelController instince;

    public GameObject b_yueka;

    void Awake() {
        instince = this;
    }
}
