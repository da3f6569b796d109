// Заглушка движка Unity (движок не воссоздаётся): базовый класс скриптов
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
