/*
 * Plays a given clip once through the AudioSource on its own object. Awake publishes the static
 * Instance, and Scene fills the clip fields.
 */
using UnityEngine;

//音效
public class AudioController : MonoBehaviour {

    public static AudioController Instance;

    public AudioClip m_item_bloodClip;
    public AudioClip m_get_gemClip;
    public AudioClip get_itemClip;
    public AudioClip m_item_invincibleClip;

    void Awake() {
        Instance = this;
    }

    public void PlayGameSound(AudioClip clip) {
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
