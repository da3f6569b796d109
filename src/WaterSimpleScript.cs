using UnityEngine;

//класс присоединенный к позици игровой карты
public class WaterSimpleScript : MonoBehaviour 
{
    private Renderer rend;

	//раскладка тэксерных поверхностей относительно друг друга
    public Vector2 offestValue;

	//метод определяет ссылку на компонент Renderer присоединенного к позиции игровой карты
	//чтобы получить доступ к материалу и наложить на него текстуру-карту
    void Start () 
	{
        rend = renderer;
	}
	
	//наложение текстуры поверхности объекта
    void FixedUpdate() 
	{
		// The offset is added each physics step, so scroll speed depends on the fixed timestep
		// rather than the frame rate.
		rend.material.mainTextureOffset += offestValue; //раскладка изображений поверхностей
    }
}
