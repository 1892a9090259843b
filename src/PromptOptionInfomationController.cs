/*
 * Shows prompt text in the Text component that Scene assigns.
 */
using UnityEngine;
using UnityEngine.UI;

//提示信息
public class PromptOptionInfomationController : MonoBehaviour {

    public Text promptText;

    public void ShowPromptText(string text) {
        promptText.text = text;
    }
}
