// Заглушка движка Unity (движок не воссоздаётся): анимация хранит состояния клипов и играющий клип
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Component
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        private string playing;

        public AnimationState this[string name] { get { return states[name]; } }

        public void AddClip(AnimationClip clip, string newName)
        {
            states[newName] = new AnimationState();
        }

        public bool Play(string name)
        {
            playing = name;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }
}
