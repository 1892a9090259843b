/*
 * Counts pickups per collectible id, with 38 slots to match GameData.
 */
using UnityEngine;

//本关缓存
public class GameingCacheController : MonoBehaviour {

    public int[] collectNum = new int[38];

    public void AddCollectNumByID(int id) {
        collectNum[id]++;
    }
}
