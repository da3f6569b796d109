// Заглушка движка Unity (движок не воссоздаётся): как сила действует на тело
namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Acceleration
    }
}
