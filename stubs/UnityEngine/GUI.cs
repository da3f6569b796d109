// Заглушка движка Unity (движок не воссоздаётся): GUI ничего не рисует,
// а только запоминает, что было нарисовано в текущем кадре (drawn)
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static readonly List<object> drawn = new List<object>();

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
        {
            drawn.Add(image);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            drawn.Add(image);
            return false;
        }

        public static void Label(Rect position, string text)
        {
            drawn.Add(text);
        }
    }
}
