// Заглушка движка Unity (движок не воссоздаётся): коллайдер — сфера радиуса radius вокруг объекта
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }
}
