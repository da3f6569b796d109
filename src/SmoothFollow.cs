using UnityEngine;

//камера плавно следует за целью сзади и сверху и смотрит на неё
public class SmoothFollow : MonoBehaviour
{
    public Transform Target; //цель камеры
    public float distance = 10; //расстояние позади цели
    public float height = 5; //высота над целью
    public float rotationDamping = 3; //плавность поворота вслед за целью
    public float heightDamping = 2; //плавность изменения высоты

    //камера двигается после того, как цель переместилась в кадре
    void LateUpdate()
    {
        if (!Target)
        {
            return;
        }
        float angle = Mathf.LerpAngle(transform.eulerAngles.y, Target.eulerAngles.y, rotationDamping * Time.deltaTime);
        float y = Mathf.Lerp(transform.position.y, Target.position.y + height, heightDamping * Time.deltaTime);
        Vector3 pos = Target.position - Quaternion.Euler(0, angle, 0) * Vector3.forward * distance;
        transform.position = new Vector3(pos.x, y, pos.z);
        transform.LookAt(Target);
    }
}
