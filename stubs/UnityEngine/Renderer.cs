// Заглушка движка Unity (движок не воссоздаётся): отрисовщик хранит материал и границы, ничего не рисуя
namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material material = new Material();
        public Bounds bounds;
    }
}
