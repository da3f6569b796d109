// Заглушка движка Unity (движок не воссоздаётся): камера; главная — на объекте с тегом MainCamera
namespace UnityEngine
{
    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    if (go.GetComponent<Camera>() is Camera camera)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }
    }
}
