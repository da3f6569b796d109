// Заглушка движка Unity (движок не воссоздаётся): твёрдое тело без разрешения столкновений
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public Vector3 centerOfMass;
        public float mass = 1;
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;

        private Vector3 force;
        private Vector3 torque;

        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
        {
            // Apart from Force, every mode adds f unscaled to the force applied over the step;
            // Unity applies Impulse as f/mass and VelocityChange straight to velocity.
            force += mode == ForceMode.Force ? f / mass : f;
        }

        public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force)
        {
            torque += mode == ForceMode.Force ? t / mass : t;
        }

        //шаг физики: накопленные силы и тяготение в скорости, скорости в перемещение и поворот
        internal void Step(float dt)
        {
            velocity = (velocity + (force + (useGravity ? Physics.gravity : Vector3.zero)) * dt) * Mathf.Clamp(1 - drag * dt, 0, 1);
            angularVelocity = (angularVelocity + torque * dt) * Mathf.Clamp(1 - angularDrag * dt, 0, 1);
            force = torque = Vector3.zero;
            transform.position += velocity * dt;
            float turn = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
            if (turn > 0)
            {
                transform.rotation = Quaternion.AngleAxis(turn, angularVelocity) * transform.rotation;
            }
        }
    }
}
