using UnityEngine;

//скрипт упавшие в канал, объекты отправляет к последним чекпоинтам
public class CheckOut : MonoBehaviour {

    //если упавший объект имеет CarPlayer компонент, вызываем его метод возведения в чекпоинт
    void OnTriggerEnter(Collider col)
    {
        // The root is used so that a hit on any child collider still finds the component on the
        // ship root.
        CarPlayer cp = col.transform.root.GetComponent<CarPlayer>();
        if (cp)
        {
            cp.ReturnToCheckPoint();
        }

        //если упавший объект имеет CarAI компонент, вызываем его метод возведения в чекпоинт
        CarAI ca = col.transform.root.GetComponent<CarAI>();
        // Both checks run independently, so a root with both components is returned twice.
        if (ca)
        {
            ca.ReturnToNavPoint();
        }
    }
}
