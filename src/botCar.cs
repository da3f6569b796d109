using UnityEngine;

//данные компьютерного корабля для GameController: трансформация, скрипт ИИ и пройденные круги
public struct botCar
{
    public Transform tform;
    public ShipAI ai;
    public int lap;
}
