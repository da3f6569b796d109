// Заглушка движка Unity (движок не воссоздаётся): касание экрана
namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position;
    }
}
