/*
 * Clones the first prefab whose name matches, so Scene's template names must match the spawn
 * names.
 */
using System;
using UnityEngine;

//资源控制，按名字实例化预设
public class XMLResourcesController : MonoBehaviour {

    public GameObject[] prefabs;

    public GameObject GetIniPrefabResourceByName(string name) {
        return Instantiate(Array.Find(prefabs, prefab => prefab.name == name)) as GameObject;
    }
}
