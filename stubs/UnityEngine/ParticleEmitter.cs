// Заглушка движка Unity (движок не воссоздаётся): излучатель частиц хранит лишь emit
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public bool emit;
    }
}
