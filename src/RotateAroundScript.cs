using UnityEngine;

//скрипт для размещения на рулевом колесе корабля
public class RotateAroundScript : MonoBehaviour
{

    //трансформация колеса корабля
    public Transform RotatePoint;

    //направление вращения колеса корабля по осям
    public Vector3 RotateVector = Vector3.up;
    public float Speed = 1;

    void Start()
    {

    }

    //метод вращения объекта вокруг заданной точки с заданной осью и скоростью вращения
    void Update()
    {
        // Speed is in degrees per second about an axis through RotatePoint.
        transform.RotateAround(RotatePoint.position, RotateVector, Speed * Time.deltaTime);
    }
}
