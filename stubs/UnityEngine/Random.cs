// Заглушка движка Unity (движок не воссоздаётся): случайные числа
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        //верхняя граница не входит
        public static int Range(int min, int max)
        {
            return max > min ? random.Next(min, max) : min;
        }
    }
}
