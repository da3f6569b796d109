using UnityEngine;

public class ShipPlayer : ShipEngine
{
    //прямоугольники png-кнопок управления парусником
    private Rect brakeRect;
    private Rect accelRect;

    //точки проведения контрольного маршрута круга
    private Transform[] checkPoints;

    //навигаторы текущей и предыдущей точек навигации корабля
    public int ccp;
    private int pcp;

    //png-изображения кнопок управления парусником, установленные на форму прямоугольников
    public Texture accelTexture;
    public Texture brakeTexture;

    //стиль кнопок управления парусником с прозрачным фоном
    public GUIStyle buttonStyle;

    //метод выполняет инициализацию родительского класса ShipEngine, кнопок управления и точек чекпоинтов
    protected override void Start()
    {
        base.Start();
        InitGUI();
        if (GameController.CheckPoints != null)
        {
            checkPoints = GameController.CheckPoints;
        }
    }

    //метод просчитывает ускорения данного объекта, управление кнопками
    protected override void Update()
    {
        base.Update();
        RecieveInputs();
    }

    /*метод присваивает интерфейсу значения взаимодействия нажатия клавиш пользователя:
     * скорость корабля и угол поворота руля, а так же ускорение по кнопке вверх и вниз на клавиатуре стрелок
     */
    private void RecieveInputs()
    {
        // The editor reads the keyboard axes; builds use tilt and touch.
        if (Application.isEditor)
        {
            boost = Input.GetAxis("Vertical");
            steer = Input.GetAxis("Horizontal");
        }
        else
        {
            steer = Input.acceleration.x;
            // A tilt dead zone of 0.1 stops drift when the device is held level.
            if (Mathf.Abs(steer) < 0.1f)
            {
                steer = 0;
            }
            boost = 0;
            Vector2 pos;
            if (Input.touchCount > 0)
            {
                pos = Input.touches[0].position;
                // Touch y starts at the bottom; GUI Rects start at the top, so y is flipped.
                pos = new Vector2(pos.x, Screen.height - Input.touches[0].position.y);
                if (accelRect.Contains(pos))
                {
                    boost = 1;
                }
                else if (brakeRect.Contains(pos))
                {
                    boost = -1;
                }
            }
        }
    }

    //метод производит инициализацию объекта интерфейса
    protected virtual void InitGUI()
    {
        float w = Interface.FullScreen.width;
        float h = Interface.FullScreen.height;
        // The bottom 30% corners of the screen are used: the left one brakes and the right one
        // accelerates.
        brakeRect = new Rect(0, h * 0.7f, w * 0.3f, h * 0.3f);
        accelRect = new Rect(w * 0.7f, h * 0.7f, w * 0.3f, h * 0.3f);
    }

    /*метод возвращает корабль на предыдущий чекпоинт,
     * обнуляет скорости вращения и перемещения
     * и задает кораблю позицию и поворот этого чекпоинта*/
    public void ReturnToCheckPoint()
    {
        rbody.angularVelocity = Vector3.zero;
        rbody.velocity = Vector3.zero;
        // This uses the last checkpoint passed; before any pass pcp is 0.
        tform.rotation = checkPoints[pcp].rotation;
        tform.position = checkPoints[pcp].position;
    }

    //метод обнаружения столкновения корабля с объектом, тэг которого CheckPoint
    //проверка совпадения чекпоинта с текущим, до 1 метра, переход к следующему контрольному чекпоинту
    void OnTriggerEnter(Collider col)
    {
        // A checkpoint counts only when it is the expected one, within 1 unit, so skipping ahead
        // is ignored.
        if (col.CompareTag("CheckPoint") && Vector3.Distance(col.transform.position, checkPoints[ccp].position) < 1)
        {
            pcp = ccp;
            // After the last checkpoint the index wraps to 0, which lets the finish line count a
            // lap.
            ccp = (ccp + 1) >= checkPoints.Length ? 0 : ccp + 1;
        }
    }

    /* метод обновляет экран GUI интерфейса
     * предоставляет настройки кнопок и их стилей*/
    void OnGUI()
    {
		//отрисовка рамок и png-изображений стрелок ускорителя парусника, кнопок ускорения и торможения
        GUI.Button(brakeRect, brakeTexture, buttonStyle);
        GUI.Button(accelRect, accelTexture, buttonStyle);
    }
}
