using UnityEngine;

//данные корабля игрока для GameController: трансформация, скрипт и пройденные круги
public struct playerCar
{
    public Transform tform;
    public ShipPlayer cp;
    public int lap;
}
