// Заглушка движка Unity (движок не воссоздаётся): иерархия, положение и поворот объекта
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTform;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        //при смене родителя мировые положение и поворот сохраняются
        public Transform parent
        {
            get { return parentTform; }
            set
            {
                Vector3 pos = position;
                Quaternion rot = rotation;
                if (parentTform)
                {
                    parentTform.children.Remove(this);
                }
                parentTform = value;
                if (value)
                {
                    value.children.Add(this);
                }
                position = pos;
                rotation = rot;
            }
        }

        public Transform root { get { return parentTform ? parentTform.root : this; } }

        public Vector3 position
        {
            // Transforms here carry no scale, so position, the parent setter and
            // InverseTransformPoint leave out the scaling that Unity applies through localScale.
            get { return parentTform ? parentTform.position + parentTform.rotation * localPosition : localPosition; }
            set { localPosition = parentTform ? Quaternion.Inverse(parentTform.rotation) * (value - parentTform.position) : value; }
        }

        public Quaternion rotation
        {
            get { return parentTform ? parentTform.rotation * localRotation : localRotation; }
            set { localRotation = parentTform ? Quaternion.Inverse(parentTform.rotation) * value : value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            return Quaternion.Inverse(rotation) * direction;
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            return Quaternion.Inverse(rotation) * (point - position);
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition)
        {
            rotation = Quaternion.LookRotation(worldPosition - position);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }
}
