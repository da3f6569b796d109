using UnityEngine;

//проигрыватель звуков игры: хранит клипы и воспроизводит их по имени
[RequireComponent(typeof(AudioSource))]
public class SoundPlayer : MonoBehaviour
{
    private static SoundPlayer instance;

    public AudioClip[] clips; //звуковые клипы, задаются на сцене

    void Awake()
    {
        instance = this;
    }

    //метод воспроизводит клип с заданным именем
    public static void PlaySound(string name)
    {
        foreach (AudioClip clip in instance.clips)
        {
            if (clip.name == name)
            {
                instance.audio.clip = clip;
                instance.audio.Play();
            }
        }
    }
}
