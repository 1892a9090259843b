/*
 * Sets a character's level to 0; GameBean's defaults hold -1 for ids 1 to 3.
 */
using UnityEngine;

//角色数据界面
public class DataBeanMenuUI : MonoBehaviour {

    public void UnlockPlayerWithVIP(int id) {
        GameBean.player_Lv[id] = 0;
    }
}
