// Заглушка движка Unity (движок не воссоздаётся): стиль элемента GUI
namespace UnityEngine
{
    public class GUIStyle
    {
    }
}
