using UnityEngine;

//скрипт компьютерного корабликов
public class ShipAI : ShipEngine
{
    //счетчики текущей и предыдущей точки маршрута
    public int cnp;
    private int pnp;
    private Transform[] navPoints;
    private float stayTimer;
    public float stayTime = 3.0f;

    //метод подгружает текущий массив точек маршрута компьютерного корабля и включает полный ход
    protected override void Start()
    {
        navPoints = GameController.NavPoints;
        boost = 1;
        base.Start();
    }

    /*метод:
     * вычисляет угол до текущей точки маршрута и поворачивает руль
     * при приближении к точке маршрута переходит к следующей по порядку
     * проверяет, не застрял ли корабль*/
    protected override void Update()
    {
        // The waypoint is taken into local space so its x and z give a bearing from the bow.
        Vector3 target = transform.InverseTransformPoint(navPoints[cnp].position);
        float angle = Mathf.Atan2(target.x, target.z) * Mathf.Rad2Deg;
        // Beyond 10 degrees the steer is full; inside it the steer is proportional: 5 degrees
        // gives 0.5, so the value reaches ±1 at the edge.
        if (Mathf.Abs(angle) > 10)
        {
            steer = Mathf.Sign(angle);
        }
        else
        {
            steer = angle * 0.1f;
        }
        // The waypoint counts as reached within 25 units; then the index wraps to 0 after the last
        // point.
        if (Vector3.Distance(tform.position, navPoints[cnp].position) < 25)
        {
            pnp = cnp;
            cnp = (cnp + 1) >= navPoints.Length ? 0 : cnp + 1;
        }
        ShipIsStaying();
        base.Update();
    }

    /*метод:
     * накапливает время, пока скорость корабля низка
     * по истечении времени ожидания возвращает корабль на точку маршрута*/
    private void ShipIsStaying()
    {
        // sqrMagnitude below 2 means a speed under about 1.41.
        if (rbody.velocity.sqrMagnitude < 2)
        {
            stayTimer += Time.deltaTime;
        }
        else
        {
            //корабль снова движется, время ожидания считается заново
            stayTimer = 0.0f;
        }
        if (stayTimer > stayTime)
        {
            ReturnToNavPoint();
        }
    }

    /*метод возвращает корабль на прежнюю точку маршрута,
     * обнуляет скорость вращения,
     * скорость линейного перемещения,
     * выставляет угол трансформации корабля на координатной
     * оси по следующей точке маршрута*/
    public void ReturnToNavPoint()
    {
        rbody.angularVelocity = Vector3.zero;
        rbody.velocity = Vector3.zero;
        // Rotation is reset before LookAt so the leftover roll and pitch are cleared.
        tform.rotation = Quaternion.identity;
        tform.position = navPoints[pnp].position;
        tform.LookAt(navPoints[cnp]);
        stayTimer = 0.0f;
    }

    protected override void FixedUpdate()
    {
        base.FixedUpdate();
    }

    //метод обнаружения объекта с тегом Stop, гасит скорость при таком обнарущении
    void OnTriggerEnter(Collider col)
    {
        Vector3 localVelocity = tform.InverseTransformDirection(rbody.velocity);
        if (col.tag == "Stop" && localVelocity.z > 10)
        {          
            // Reverse thrust brakes only when the ship enters above 10 forward; below that it
            // keeps full power.
            boost = -1;
        }
        else
        {
            boost = 1;
        }
    }

	//метод обнаружения объекта с тегом Stop,
	//если скорость корабля вперед упала ниже 5, продолжаем на полном ходу
    void OnTriggerStay(Collider col)
    {
        Vector3 localVelocity = tform.InverseTransformDirection(rbody.velocity);
        // Braking stops once forward speed drops below 5.
        if (col.tag == "Stop" && localVelocity.z < 5)
        {
            boost = 1;
        }
    }
	
	//метод определяет выход объекта из зоны столкновения
	//при этом двигатель снова выходит на полную мощность
    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Stop")
        {
            boost = 1;
        }
    }
}
