using UnityEngine;
using Xunit;

//сцена и цикл заглушки движка общие для всех тестов, поэтому тесты идут по очереди
[assembly: CollectionBehavior(DisableTestParallelization = true)]

//основа тестов: каждый тест начинается с пустой сцены и строит только нужные ему объекты
public abstract class SceneTest
{
    protected SceneTest()
    {
        EngineLoop.Reset();
    }

    //объект с коллайдером-сферой в заданной точке
    protected static GameObject Body(string name, Vector3 position, float radius, bool isTrigger, string tag = "Untagged")
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = position;
        Collider collider = go.AddComponent<Collider>();
        collider.radius = radius;
        collider.isTrigger = isTrigger;
        return go;
    }

    //корабль носом вдоль оси z, с корпусом в дочернем объекте и без тяготения
    protected static T Ship<T>(Vector3 position) where T : ShipEngine
    {
        GameObject ship = Body(typeof(T).Name, position, 1, false);
        T engine = ship.AddComponent<T>();
        ship.GetComponent<Rigidbody>().useGravity = false;
        engine.shipMeshTform = new GameObject("Hull").transform;
        engine.shipMeshTform.parent = ship.transform;
        return engine;
    }

    //скорость корабля вперёд
    protected static float ForwardSpeed(Component ship)
    {
        return ship.transform.InverseTransformDirection(ship.GetComponent<Rigidbody>().velocity).z;
    }
}
