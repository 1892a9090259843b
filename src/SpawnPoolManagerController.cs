/*
 * Pools objects by name. Spawning reuses the oldest parked object of that name, or else clones the
 * template from XMLResourcesController; despawning deactivates the object and parks it under its
 * name.
 */
using System.Collections.Generic;
using UnityEngine;

//对象池
public class SpawnPoolManagerController : MonoBehaviour {

    Dictionary<string, List<GameObject>> m_pools = new Dictionary<string, List<GameObject>>();

    List<GameObject> GetPool(string name) {
        if (!m_pools.ContainsKey(name)) {
            m_pools[name] = new List<GameObject>();
        }
        return m_pools[name];
    }

    public GameObject SpawnGameObjectByName(string name) {
        List<GameObject> pool = GetPool(name);
        GameObject go;
        if (pool.Count > 0) {
            go = pool[0];
            pool.RemoveAt(0);
        } else {
            go = BearMainController.s_bearMainController.XMLResourcesControllerMemory.GetIniPrefabResourceByName(name);
            // Instantiate names clones with a (Clone) suffix, so resetting the name lets
            // DespawnObject find the right pool.
            go.name = name;
        }
        go.SetActive(true);
        return go;
    }

    public void DespawnObject(GameObject go) {
        // An object that is already inactive is skipped, so despawning it twice parks it only
        // once.
        if (!go.activeSelf) {
            return;
        }
        go.SetActive(false);
        GetPool(go.name).Add(go);
    }
}
