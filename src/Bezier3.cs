/*
 * Evaluates a quadratic Bezier curve from a to c, pulled toward control point b, by weighting the
 * points with (1-t)², 2t(1-t) and t².
 */
using UnityEngine;

//кастомная реализация кривой Bezier3
public class Bezier3 {
    
    public Vector3 a;
    public Vector3 b;
    public Vector3 c;

   public Bezier3(Vector3 a, Vector3 b, Vector3 c)
    {
        this.a = a;
        this.b = b;
        this.c = c;
    }

    //метод возвращает точку кривой для параметра t
    public virtual Vector3 GetPoint(float t)
    {
        var oneMinusT = 1 - t;
        var oneMinusTsq = oneMinusT * oneMinusT;
        // At t = 0.5 the weights are 0.25, 0.5 and 0.25, and t is not clamped to 0..1.
        var twoOneMinusT = 2 * t * oneMinusT;
        var tsq = t * t;
        return new Vector3(
            a.x * oneMinusTsq + b.x * twoOneMinusT + c.x * tsq,
            a.y * oneMinusTsq + b.y * twoOneMinusT + c.y * tsq,
            a.z * oneMinusTsq + b.z * twoOneMinusT + c.z * tsq
        );
    }
}
