using UnityEngine;

//скрипт строит кривую Безье от стартовой точки к цели и может показывать ее предпросмотр сферами
public class SplineMove : MonoBehaviour
{

    public Transform start;//стартовая позиция
    public Vector3 startPos;
    public Transform target;//целевая точка
    public Vector3 targetPos;
    public int SpheresCount; //кол-во сфер предпросмотра кривой
    private Vector3 targetLastPosition;//последняя известная позиция цели
    private Vector3 center;//контрольная точка кривой
    public Bezier3 curve;//кривая, заданная классом Bezier3
    private float timer;//таймер
    private bool isPreviewEnabled;//включен ли предпросмотр кривой
    public GameObject spherePrefab;//префаб сферы предпросмотра
    public bool displayPreview;//отображать ли предпросмотр

    //объекты сфер предпросмотра
    private GameObject[] spheres;

    // Use this for initialization
    void Start()
    {
        // устанавливаем кол-во сфер
        if (Application.loadedLevel >= 5)
        {
            SpheresCount = 40;
        }
        if (start != null)
        {
            startPos = start.position;
        }
        else if (startPos == Vector3.zero)
        {
            startPos = transform.position;
        }
        if (target != null)
        {
            targetPos = target.position;
        }
        changeBezier();

        // With the flag off, spheres are not made now; ShowPreview makes them later.
        if (!displayPreview) // проверка пользовательского просмотра
        {
            isPreviewEnabled = false;
        }
        else
        {
            //инстанцирование сфер предпросмотра
            spheres = new GameObject[SpheresCount];
            for (int i = 0; i < SpheresCount; i++)
            {
                spheres[i] = (GameObject)Instantiate(spherePrefab, new Vector3(-9999, -9999, -9999), Quaternion.identity);
            }
        }
        if (target != null)
        {
            targetLastPosition = target.position;
        }
        else
        {
            targetLastPosition = targetPos;
        }
    }

    //пересчет кривой при смещении цели и расстановка сфер по кривой
    void Update()
    {
        if (target != null)
        {
            targetPos = target.position;
        }
        if (start != null && start.position != startPos)
        {
            startPos = start.position;
            //старт сместился: кривая и показанные сферы строятся заново
            changeBezier();
            if (isPreviewEnabled)
            {
                ShowPreview();
            }
        }
        if (targetPos != targetLastPosition)
        {
            changeBezier();
        }
        if (isPreviewEnabled)
        {
            if (targetPos != targetLastPosition)
            {
                for (int i = 0; i < spheres.Length; i++)
                {
                    // The step spreads the spheres over t: sphere i sits at t = i/count, so 0 to
                    // 0.975 with 40 spheres.
                    spheres[i].transform.position = curve.GetPoint((float)i / spheres.Length);
                }
            }
            if (target != null)
            {
                // lastPosition only advances while the preview is on, so the curve is rebuilt
                // every frame while it is hidden.
                targetLastPosition = target.position;
            }
            else
            {
                targetLastPosition = targetPos;
            }
        }
    }

    //метод построения кривой с контрольной точкой над серединой отрезка до цели
    private void changeBezier()
    {
        Vector3 direction = targetPos - startPos;
        Vector3 half = Vector3.MoveTowards(startPos, targetPos, direction.magnitude / 2);
        // The control point sits above the midpoint at half the distance; 20 units away gives a
        // point 10 up.
        center = half + (Vector3.up * direction.magnitude / 2);
        curve = new Bezier3(startPos, center, targetPos);
    }

    //метод включения предпросмотра кривой
    public void ShowPreview()
    {
        if (spheres == null)
        {
            spheres = new GameObject[SpheresCount];
            for (int i = 0; i < SpheresCount; i++)
            {
                // Spheres are parked far off-screen instead of being disabled.
                spheres[i] = (GameObject)Instantiate(spherePrefab, new Vector3(-9999, -9999, -9999), Quaternion.identity);
            }
        }
        //сферы ложатся на кривую сразу, не дожидаясь смещения цели
        for (int i = 0; i < spheres.Length; i++)
        {
            spheres[i].transform.position = curve.GetPoint((float)i / spheres.Length);
        }
        isPreviewEnabled = true;
    }

    //метод сокрытия предпросмотра кривой
    public void HidePreview()
    {
        isPreviewEnabled = false;
        if (spheres == null)
        {
            return;
        }
        for (int i = 0; i < spheres.Length; i++)
        {
            // Hiding moves the spheres away but keeps them for reuse.
            spheres[i].transform.position = new Vector3(-9999, -9999, -9999);
        }
    }
}
