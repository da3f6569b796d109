using UnityEngine;

//общие размеры интерфейса
public static class Interface
{
    //прямоугольник всего экрана
    public static Rect FullScreen
    {
        get
        {
            return new Rect(0, 0, Screen.width, Screen.height);
        }
    }
}
