// Заглушка движка Unity (движок не воссоздаётся): время кадра; шаг постоянный
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return 0.02f; } }
        public static float timeSinceLevelLoad { get; internal set; }
    }
}
