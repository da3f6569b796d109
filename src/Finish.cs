using UnityEngine;

//скрипт присоединенный к финишу
public class Finish : MonoBehaviour {
    
	//ссылка на контроллер игры
	public GameController gc;

	//функция при входе объекта в зону триггера
	void OnTriggerEnter(Collider col)
    {
        /*если входящий объект имеет ShipPlayer компонент, вызываем метод GameController-а
         * присваивающий очередное кол-во пройденных кругов
         */
        if (col.transform.root.GetComponent<ShipPlayer>())
        {
            // Only the player branch runs when the root holds both components.
            gc.NextPlayerLap();
        }

		//аналогичную операцию повторяем для ShipAI
        else if (col.transform.root.GetComponent<ShipAI>())
        {
            // The root transform is passed so the bot can be matched by position.
            gc.NextBotLap(col.transform.root);
        }
    }
}
