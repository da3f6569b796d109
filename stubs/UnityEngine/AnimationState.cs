// Заглушка движка Unity (движок не воссоздаётся): время и скорость клипа
namespace UnityEngine
{
    public class AnimationState
    {
        public float time;
        public float speed = 1;
    }
}
