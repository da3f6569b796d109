// Заглушка движка Unity (движок не воссоздаётся): звуковой клип
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
