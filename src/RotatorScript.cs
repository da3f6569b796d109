using UnityEngine;

//скрипт для применения на флаги из многоугольников поверх парусника
public class RotatorScript : MonoBehaviour
{
    //логическое разграничение режима позиционирования вокруг своей оси
    public bool BoundsCenterMode;
    public Vector3 RotateVector = Vector3.up;
    public float Speed = 1;

    void Start()
    {

    }

    //метод вращения многоугольника либо вокруг центра его границ, либо вокруг собственной позиции
    void Update()
    {
        // Bounds mode turns about the visual centre, which matters for meshes whose pivot is
        // off-centre.
        if (BoundsCenterMode)
        {
            // The bounds are read every frame, so the pivot moves along with the mesh.
            transform.RotateAround(renderer.bounds.center, RotateVector, Speed*Time.deltaTime);
        }
        else
        {
            // Turning about its own position is the same as a plain rotation in place.
            transform.RotateAround(transform.position, RotateVector, Speed*Time.deltaTime);
        }
    }
}
