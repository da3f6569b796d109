// Заглушка движка Unity (движок не воссоздаётся): клип анимации
namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length;
    }
}
