// Stand-in for UnityEngine.ParticleSystem (Unity engine): plays for its duration of game time, from when it is enabled.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool playOnAwake = true;
        float m_time;

        public bool isPlaying { get; private set; }

        public bool isStopped { get { return !isPlaying; } }

        public bool IsAlive()
        {
            return isPlaying;
        }

        public void Play()
        {
            m_time = 0;
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        void OnEnable()
        {
            if (playOnAwake)
                Play();
        }

        void Update()
        {
            m_time += Time.deltaTime;
            if (m_time >= duration)
                isPlaying = false;
        }
    }
}
