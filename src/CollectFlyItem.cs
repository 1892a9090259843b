/*
 * Moves a pooled icon from a canvas-local start point to the canvas origin over flyTime seconds,
 * then returns it to the pool.
 */
using UnityEngine;

//收集品图标飞向屏幕中间
public class CollectFlyItem : MonoBehaviour {

    public float flyTime = 0.5f;
    Vector2 m_startPoint;
    float m_timer;
    bool m_isFly;

    public void MoveToMiddl(Vector2 point) {
        transform.parent = HitCollectItemShowUIController.Instance.canvas.transform;
        m_startPoint = point;
        m_timer = 0;
        m_isFly = true;
        transform.localPosition = new Vector3(point.x, point.y, 0);
    }

    void Update() {
        if (!m_isFly) {
            return;
        }
        m_timer += Time.deltaTime;
        // left falls linearly from 1 to 0. With flyTime 0.5, after 0.25 s the icon sits at half
        // its start offset; once the timer reaches flyTime, left is exactly 0 and the flight ends.
        float left = m_timer >= flyTime ? 0 : 1 - m_timer / flyTime;
        transform.localPosition = new Vector3(m_startPoint.x * left, m_startPoint.y * left, 0);
        if (left == 0) {
            m_isFly = false;
            BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(gameObject);
        }
    }
}
