// Заглушка движка Unity (движок не воссоздаётся): текстура хранит свои пиксели
namespace UnityEngine
{
    public class Texture2D : Texture
    {
        private readonly int width;
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            pixels = new Color[width * height];
        }

        public void SetPixels(Color[] colors)
        {
            colors.CopyTo(pixels, 0);
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * width + x] = color;
        }

        public Color GetPixel(int x, int y)
        {
            return pixels[y * width + x];
        }

        /// <summary>
        /// Does nothing here; in Unity, Apply uploads the SetPixel and SetPixels changes to the
        /// graphics card.
        /// </summary>
        public void Apply()
        {
        }
    }
}
