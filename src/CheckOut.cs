using UnityEngine;

//скрипт упавшие в канал, объекты отправляет к последним чекпоинтам
public class CheckOut : MonoBehaviour {

    //если упавший объект имеет ShipPlayer компонент, вызываем его метод возведения в чекпоинт
    void OnTriggerEnter(Collider col)
    {
        // The root is used so that a hit on any child collider still finds the component on the
        // ship root.
        ShipPlayer cp = col.transform.root.GetComponent<ShipPlayer>();
        if (cp)
        {
            cp.ReturnToCheckPoint();
        }

        //если упавший объект имеет ShipAI компонент, вызываем его метод возведения в чекпоинт
        ShipAI ca = col.transform.root.GetComponent<ShipAI>();
        // Both checks run independently, so a root with both components is returned twice.
        if (ca)
        {
            ca.ReturnToNavPoint();
        }
    }
}
