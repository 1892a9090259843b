/*
 * Counts down a duration given to Ready and hands the object back to the spawn pool manager when
 * it runs out. Each call to Ready restarts the count from zero.
 */
using UnityEngine;

public class CloneEffectItemByTime : MonoBehaviour {
    private float m_timer = 0;
    private float m_bufftime=2;
    /// <summary>
    /// Starts true, so Update does nothing until Ready arms the timer. It goes back to true when
    /// the object is despawned.
    /// </summary>
    private bool m_isDes=true;
    // Use this for initialization
    void Start () {
		
	}

    public void Ready(float bufftime) { //buff持续时间
        Debug.Log("持续时间：  "+bufftime);
        m_bufftime = bufftime;
        m_timer = 0f;
        m_isDes = false;
    }
    // Update is called once per frame
    void Update () {
		if(!m_isDes)
        {
            m_timer += Time.deltaTime;
            if(m_timer>=m_bufftime)
            {
                m_isDes = true;
                m_timer = 0f;
                BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(gameObject);
            }
        }
	}
}
