// Заглушка движка Unity (движок не воссоздаётся): общие настройки физики
namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }
}
