using UnityEngine;

// В игре четыре основных класса:

// 1. ShipPlayer Косвенно наследует MonoBehaviour
// - Класс для игрового паруcника (корабля)
// 2. ShipAI Косвенно наследует MonoBehaviour
// - Класс для компьютерных (ИИ) кораблей
// 3. ShipEngine Наследует MonoBehaviour
// - Родительский класс для ShipPlayer и ShipAI.
// Задает центр масс, движение, руление, крен и плавучесть корабля.
// 4. GameController Наследует MonoBehaviour
// - Класс управления игрой в целом: точки маршрута, чекпоинты,
// подсчет кругов, победа и поражение.

public class GameController : MonoBehaviour
{
    public static GameController Instance;

    public Transform navPoints;
    public Transform checkPoints;
    public Transform[] botTforms;
    public Transform playerTform;

    /// <summary>
    /// Static copies let ShipAI and ShipPlayer read the points in their Start, which runs after
    /// this Awake.
    /// </summary>
    public static Transform[] NavPoints;
    public static Transform[] CheckPoints;

    private playerCar player;
    private botCar[] bots;

    public bool win;
    public bool loose;

    //ссылка на количество кругов, которые уже прошёл игрок
    public int playerLap
    {
        get
        {
            return player.lap;
        }
    }

    //метод инициализирует все компоненты, собирает точки маршрута и чекпоинты
    void Awake()
    {
        // Awake fills the static arrays before any ship Start reads them.
        Instance = this;
        if (navPoints)
        {
            NavPoints = GetTforms(navPoints);
        }
        if (checkPoints)
        {
            CheckPoints = GetTforms(checkPoints);
        }
    }
    
    //метод инициализирует корабли и назначает камере корабль игрока в качестве цели
    void Start()
    {
        // botCar is a struct, so the element fields below are written in place inside the array.
        bots = new botCar[botTforms.Length];
        for (int i = 0; i < botTforms.Length; i++)
        {
            bots[i].tform = botTforms[i];
            bots[i].ai = botTforms[i].GetComponent<ShipAI>();
            // Lap starts at -1 because crossing the start line first brings it to 0.
            bots[i].lap = -1;//корабль не прошёл ни одного круга
        }
        SmoothFollow sf = Camera.main.GetComponent<SmoothFollow>();//камера следует за кораблем игрока
        // A target already set in the scene is kept.
        if (sf && sf.Target == null)
        {
            sf.Target = playerTform;
        }
        player.tform = playerTform;
        player.cp = playerTform.GetComponent<ShipPlayer>();
        player.lap = -1;//корабль не прошёл ни одного круга
    }

    /*метод возвращает трансформации всех дочерних объектов,
     * принадлежащих родительскому объекту, без самого родителя*/
    Transform[] GetTforms(Transform parent)
    {
        Transform[] tforms = parent.GetComponentsInChildren<Transform>();
        // The first element is the parent itself; it is skipped, so an empty parent yields an
        // empty array.
        Transform[] res = new Transform[tforms.Length - 1];
        for (int i = 1; i < tforms.Length; i++)
        {
            res[i - 1] = tforms[i];
        }
        return res;
    }

    /*метод присваивает компьютерному паруснику окончательный пройденный круг игры,
     * если компьютерный корабль имеет позицию, назначаем ему следующий круг,
     * если номер его навигатора имеет значение меньше 2*/
    public void NextBotLap(Transform tform)
    {
        for (int i = 0; i < botTforms.Length; i++)
        {
            // Bots are matched by exact position, and a lap only counts while the bot's nav index
            // is 0 or 1, near the line.
            if (tform.position == bots[i].tform.position && bots[i].ai.cnp < 2)
            {
                bots[i].lap++;
            }
        }
    }

    /*метод вычисляет кол-во кругов пройденных игроком
     * изменяет интерфейс в случае победы или поражения игрока*/
    public void NextPlayerLap()
    {
        // A lap only counts when checkpoint 0 is next, meaning the whole route was passed.
        if (player.cp.ccp == 0)
        {
            player.lap++;
            // The first crossing takes lap from -1 to 0; the race ends on the crossing that
            // reaches 1.
            if (player.lap >= 1)
            {
                bool win = true;
                for (int i = 0; i < botTforms.Length; i++)
                {
                    // A bot that has as many laps as the player causes a loss.
                    if (bots[i].lap >= player.lap)
                    {
                        win = false;
                    }
                }
                if (win)
                {
                    this.win = true;
                    SoundPlayer.PlaySound("win");
                    UserInterface.Instance.Mode = InterfaceMode.Win;
                }
                else
                {
                    loose = true;
                    SoundPlayer.PlaySound("loose");
                    UserInterface.Instance.Mode = InterfaceMode.Loose;
                }
            }
        }
    }
}
