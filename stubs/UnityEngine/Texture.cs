// Заглушка движка Unity (движок не воссоздаётся): текстура
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
