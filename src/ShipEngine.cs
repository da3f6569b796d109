using UnityEngine;

//задаем обязательность прикрепления Rigidbody компоннета до начала работы скрипта (класса) ShipEngine
[RequireComponent(typeof(Rigidbody))]
public class ShipEngine : MonoBehaviour 
{
    public float maxSpeed = 10; //максимальная скорость
    public float accel = 100; //ускорение
    public float mobility = 10; //маневренность
    public float dragMult = 0.1f; //множитель бокового сопротивления
    public float waterLevel; //уровень воды по вертикали
    public float draft;//осадка воды
    public ParticleEmitter waterTrail;
    public float minSpeedToTrailing; //минимальная скорость, когда мог бы начаться порожек воды у парусника
    public float waterFriction = 200; //коэфициент сопротивления воды
    public float forwardRoll;//крен по горизонтали
    public float backRoll;//крен по вертикали
    public float sidewayRoll;//крен по наклону паруса при отклонении руля
    public Transform centerOfMass; //центр вращения парусника
    public Transform shipMeshTform;

    private Vector3 startShipMeshEuler;
    protected float boost;//отслеживаем состояние стрелок рулевого управления
    public float steer;//отслеживаем состояние стрелок рулевого управления
    protected Transform tform;
    protected Rigidbody rbody;

    //переменные для расчета значений ускорения возможнных для данного объекта
    private Vector3 relativeVelocity;


    //метод инициализирует трансформации класса, который наследует этот класс и угол поворота корпуса корабля
    protected virtual void Start()
    {
        tform = transform;
        // The cached Rigidbody must be set before any FixedUpdate because every force step reads
        // it.
        rbody = rigidbody;
        // The rest angles are the base that roll offsets are added to.
        startShipMeshEuler = shipMeshTform.localEulerAngles;
        if (centerOfMass)
        {
            rbody.centerOfMass = centerOfMass.localPosition;
        }
    }

    //метод обновляет след корабля
    protected virtual void Update()
    {
        UpdateWaterTrail();
    }

    /*метод включает след парусника, если скорость корабля выше минимальной,
     * и выключает его в противном случае*/
    protected virtual void UpdateWaterTrail()
    {
        if (waterTrail)
        {
            if (rbody.velocity.magnitude > minSpeedToTrailing)
            {
                waterTrail.emit = true;
            }
            else
            {
                waterTrail.emit = false;
            }
        }
    }

    /*метод выполняет анимацию крена корабля при изменении скорости и угла трансформации
     * и плавно выравнивает корабль по горизонтали*/
    protected virtual void UpdateRoll()
    {
        if (boost > 0)
        {
            // A Lerp factor of deltaTime moves about deltaTime of the way each frame, so the tilt
            // eases toward the target angle rather than snapping.
            shipMeshTform.localRotation = Quaternion.Lerp(shipMeshTform.localRotation, Quaternion.Euler(startShipMeshEuler.x - backRoll,
                startShipMeshEuler.y, startShipMeshEuler.z - sidewayRoll * steer), Time.deltaTime);
        }
        else if (boost < 0)
        {
            shipMeshTform.localRotation = Quaternion.Lerp(shipMeshTform.localRotation, Quaternion.Euler(startShipMeshEuler.x + forwardRoll,
                startShipMeshEuler.y, startShipMeshEuler.z - sidewayRoll * steer), Time.deltaTime);
        }
        else
        {
            shipMeshTform.localRotation = Quaternion.Lerp(shipMeshTform.localRotation, Quaternion.Euler(startShipMeshEuler.x,
                startShipMeshEuler.y, startShipMeshEuler.z - sidewayRoll * steer), Time.deltaTime);
        }
        // Pitch and roll of the body ease back to zero while the yaw is kept.
        tform.rotation = Quaternion.Lerp(tform.rotation, Quaternion.Euler(0, tform.eulerAngles.y, 0), Time.deltaTime);
    }

    //метод управления кораблем, прикладывание силы, маневренности руля,
    //сопротивления, крена и плавучести
    protected virtual void FixedUpdate()
    {
        // Local velocity is taken once per step and used by the sail and steering methods.
        relativeVelocity = tform.InverseTransformDirection(rbody.velocity);
        UpdateSail();
        UpdateSteering();
        UpdateDrag();
        UpdateRoll();
        ApplyGravity();
    }

    //метод выполняет изменение скорости корабля
    //прикладывание силы, применение максимальной доступной в движении скорости
    protected virtual void UpdateSail()
    {
        // Mass is multiplied in so accel acts as acceleration whatever the mass.
        float force = accel * rbody.mass * boost * Time.deltaTime;
        float friction = waterFriction * rbody.mass * Time.deltaTime;

        // Above maxSpeed thrust is skipped, but friction still applies.
        if (rbody.velocity.magnitude < maxSpeed)
        {
            rbody.AddForce(tform.forward * force);
        }

        // Friction grows with speed; at speed 10 the factor is 1, so the pull is
        // waterFriction*mass*deltaTime.
        rbody.AddForce(-rbody.velocity.normalized * friction * (relativeVelocity.magnitude * 0.1f));
    }

    /*метод выполняет управлениее корабля парусника
     * прикладывание вращающего момента вокруг вертикальной оси объекта*/
    protected virtual void UpdateSteering()
    {
        // The sign of forward speed flips the turn when the ship is reversing.
        rbody.AddTorque(Mathf.Sign(relativeVelocity.z) * mobility
             * steer * tform.up * Time.deltaTime, ForceMode.Acceleration);
    }

    /*метод прикладывает к паруснику боковую силу сопротивления,
     * направленную против его правой оси*/
    protected virtual void UpdateDrag()
    {
        //боковая скорость берется в локальных координатах корабля
        rbody.AddForce(-tform.right * relativeVelocity.x * dragMult);
    }

    /*метод моделирует взаимодействие парусника с поролном тяготения:
     * если корабль ниже уровня воды, прикладывается выталкивающая сила
     * против гравитации, пропорциональная погружению*/
    protected virtual void ApplyGravity()
    {
        float factor = 0;

        if (tform.position.y < waterLevel)
        {
            // Submersion is measured relative to the water level minus draft.
            factor = Mathf.Abs((waterLevel - tform.position.y) / (waterLevel - Mathf.Abs(draft)));
            // The clamp keeps lift between 2 and 3 times gravity, so a ship just below the surface
            // still gets twice gravity of lift.
            factor = Mathf.Clamp(factor, 2f, 3f);
        }
        // Above the water the factor is 0, so no force is added and only normal gravity acts.
        rbody.AddForce(-Physics.gravity * rbody.mass * factor);
    }

    protected virtual void ApplyGravityPoints()
    {

    }
}
