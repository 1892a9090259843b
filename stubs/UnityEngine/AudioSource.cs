// Stand-in for UnityEngine.AudioSource (Unity engine): says on the console which clip it plays.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("PlayOneShot " + clip.name);
        }
    }
}
