// Заглушка движка Unity (движок не воссоздаётся): источник звука хранит клип, который его просили играть
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }
}
