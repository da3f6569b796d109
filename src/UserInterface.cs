using UnityEngine;

//интерфейс игры: текст в левом верхнем углу и экраны победы и поражения
public class UserInterface : MonoBehaviour
{
    //единственный экземпляр, через него интерфейс доступен другим скриптам
    public static UserInterface Instance;

    public string LeftUpText; //текст в левом верхнем углу экрана
    public InterfaceMode Mode; //текущий режим интерфейса
    public Texture winTexture; //экран победы
    public Texture looseTexture; //экран поражения

    void Awake()
    {
        Instance = this;
    }

    //вывод текста и экрана, соответствующего режиму
    void OnGUI()
    {
        GUI.Label(new Rect(10, 10, Screen.width / 2, 30), LeftUpText);
        if (Mode == InterfaceMode.Win)
        {
            GUI.DrawTexture(Interface.FullScreen, winTexture, ScaleMode.StretchToFill, true);
        }
        else if (Mode == InterfaceMode.Loose)
        {
            GUI.DrawTexture(Interface.FullScreen, looseTexture, ScaleMode.StretchToFill, true);
        }
    }
}
