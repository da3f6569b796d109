// Заглушка движка Unity (движок не воссоздаётся): редактор или устройство и номер уровня задаёт пример или тест
namespace UnityEngine
{
    public static class Application
    {
        public static bool isEditor = true;
        public static int loadedLevel;
    }
}
