// Заглушка движка Unity (движок не воссоздаётся): сведения о столкновении с другим объектом
namespace UnityEngine
{
    public class Collision
    {
        public Collider collider;

        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }
}
