/*
 * Watches this object's particle system each frame and hands the object back to the spawn pool
 * manager once the system has stopped, or once more than five seconds have passed while it is
 * still alive.
 */
using UnityEngine;
public class CloneEffectItem : MonoBehaviour {

	private ParticleSystem ps;
	private bool isDes;
	private float timer;

	void OnEnable(){
		isDes = false;
		timer = 0;	
	}

	void OnDisable(){
		
	}

	void Start () {
		ps =GetComponent<ParticleSystem>();
	}

	void Update () {
		if (!isDes) {
			if (ps.isStopped) {
				isDes = true;
				BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(gameObject);
			}
			timer += Time.deltaTime;
			if (timer > 5f && ps.IsAlive()) {
				BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(gameObject);
			}
		}
	}



}
