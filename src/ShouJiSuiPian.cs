/*
 * Returns a pooled particle effect to the spawn pool once it stops playing. OnEnable replays the
 * effect on each reuse, but the first enable skips Play because partical is cached only in Start.
 */
using UnityEngine;

public class ShouJiSuiPian : MonoBehaviour {

    ParticleSystem partical;
    bool isplay;    

	// Use this for initialization
    void OnEnable() {
        isplay = true;
        if (partical) {
            partical.Play();
        }        
    }
    void OnDisable() {       
        isplay = false;    
    }
	void Start () {
        partical = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
        if (isplay && !partical.isPlaying) {
            BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(this.gameObject);
        }
	}
}
