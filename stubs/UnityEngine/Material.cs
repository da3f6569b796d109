// Заглушка движка Unity (движок не воссоздаётся): материал хранит текстуру и её смещение
namespace UnityEngine
{
    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
    }
}
