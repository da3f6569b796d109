// Заглушка движка Unity (движок не воссоздаётся): как текстура вписывается в прямоугольник
namespace UnityEngine
{
    public enum ScaleMode
    {
        StretchToFill
    }
}
