// Заглушка движка Unity (движок не воссоздаётся): размер экрана задаёт пример или тест
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }
}
