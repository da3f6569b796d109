using System;
using UnityEngine;

//пример: строит сцену гонки в коде (файл сцены не пишется), играет за игрока
//и проигрывает кадры в цикле заглушки движка до победы или поражения
public static class Program
{
    //углы квадратной трассы: по ним идут и точки маршрута, и чекпоинты
    static readonly Vector3[] corners = { new Vector3(50, 0, 0), new Vector3(50, 0, 100), new Vector3(-50, 0, 100), new Vector3(-50, 0, 0) };

    static void Main()
    {
        GameController gc = new GameObject("GameController").AddComponent<GameController>();
        gc.navPoints = Points("NavPoints", "Untagged");
        gc.checkPoints = Points("CheckPoints", "CheckPoint");

        GameObject finish = new GameObject("Finish");
        finish.AddComponent<Collider>().isTrigger = true;
        finish.GetComponent<Collider>().radius = 20;
        finish.AddComponent<Finish>().gc = gc;

        ShipPlayer player = Ship<ShipPlayer>("Player", new Vector3(-30, 0, 0));
        ShipAI bot = Ship<ShipAI>("Bot", new Vector3(-30, 0, -3));
        bot.maxSpeed = 7;
        gc.playerTform = player.transform;
        gc.botTforms = new[] { bot.transform };

        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<SmoothFollow>();
        UserInterface ui = new GameObject("Interface").AddComponent<UserInterface>();
        ui.winTexture = new Texture2D(1, 1);
        ui.looseTexture = new Texture2D(1, 1);
        SoundPlayer sound = new GameObject("Sound").AddComponent<SoundPlayer>();
        sound.clips = new[] { new AudioClip { name = "win" }, new AudioClip { name = "loose" } };

        int lap = -1;
        for (int frame = 0; frame < 20000 && ui.Mode == InterfaceMode.Game; frame++)
        {
            if (GameController.CheckPoints != null)
            {
                //клавиши игрока: полный ход и руль к следующему чекпоинту
                Vector3 target = player.transform.InverseTransformPoint(GameController.CheckPoints[player.ccp].position);
                Input.axes["Vertical"] = 1;
                Input.axes["Horizontal"] = Mathf.Clamp(Mathf.Atan2(target.x, target.z) * Mathf.Rad2Deg * 0.1f, -1, 1);
            }
            EngineLoop.Frame();
            if (gc.playerLap != lap)
            {
                lap = gc.playerLap;
                Console.WriteLine("t=" + Time.timeSinceLevelLoad.ToString("F1") + "s player lap " + lap + " at " + player.transform.position);
            }
        }
        Console.WriteLine("Result: " + ui.Mode + ", sound played: " + (sound.audio.isPlaying ? sound.audio.clip.name : "none"));
    }

    //родитель с дочерними точками в углах трассы
    static Transform Points(string name, string tag)
    {
        Transform parent = new GameObject(name).transform;
        for (int i = 0; i < corners.Length; i++)
        {
            GameObject point = new GameObject(name + " " + i);
            point.tag = tag;
            point.AddComponent<Collider>().isTrigger = true;
            point.GetComponent<Collider>().radius = 10;
            point.transform.position = corners[i];
            point.transform.parent = parent;
        }
        return parent;
    }

    //корабль носом вдоль оси x, с корпусом в дочернем объекте
    static T Ship<T>(string name, Vector3 position) where T : ShipEngine
    {
        GameObject ship = new GameObject(name);
        ship.transform.position = position;
        ship.transform.rotation = Quaternion.Euler(0, 90, 0);
        ship.AddComponent<Collider>().radius = 1;
        T engine = ship.AddComponent<T>();
        engine.mobility = 300;
        engine.dragMult = 5;
        engine.accel = 300;
        ship.GetComponent<Rigidbody>().angularDrag = 5;
        Transform hull = new GameObject(name + " Hull").transform;
        hull.parent = ship.transform;
        hull.localPosition = Vector3.zero;
        engine.shipMeshTform = hull;
        return engine;
    }
}
