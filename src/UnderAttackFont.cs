/*
 * Animates a pooled floating text. IniFunc resets its state and sets the text; Update then fades
 * alpha and lifts the text by one unit per second of frame time. After 0.8 seconds it restores
 * full opacity and despawns.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnderAttackFont : MonoBehaviour {

    public GameObject attNum;
    public string showString;
    float alpha = 1;
    float timer = 0;
    bool isDes = false;

    Text attNumText;    
    float moveY;
    public void IniFunc() {
        alpha = 1;       
        isDes = false;
        moveY = transform.position.y;
        showAttNum();
    }

    void showAttNum() {
        attNumText = GetComponent<Text>();
        attNumText.text = showString;
    }

    void DestroyMe() {        
        BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(this.gameObject);
    }
	// Update is called once per frame
	void Update () {
        // Update does nothing until IniFunc has fetched the Text component.
        if (attNumText == null) {
            return;
        }

        alpha -=Time.deltaTime;
        attNumText.color =new Color(1,1,1,alpha);

        moveY += Time.deltaTime;
        transform.position = new Vector3(transform.position.x,moveY,transform.position.z);

        timer += Time.deltaTime;

        // isDes limits the despawn to one call per use until IniFunc clears it; by this cutoff,
        // alpha has fallen to about 0.2.
        if (timer >=0.8f && !isDes) {            
            isDes = true;
            attNumText.color= new Color(1,1,1,1);
            timer=0;
            //消失开始归池
            BearMainController.s_bearMainController.SpawnPoolManagerControllerMemory.DespawnObject(this.gameObject);
        }
	}
}
