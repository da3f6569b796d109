using UnityEngine;

public class Collectioner : MonoBehaviour {
    
    public GameObject Explosion;
    public string ObjectTag; //тег собираемых объектов
    public bool ShowInfo; //нужно ли отображать информацию о собранных объетках
    public int TotalCount; //общее кол-во объектов на уроне
    public int CurrentCount;//текущее кол-во собранныъ объектов


    //считаем кол-во объектов с данным тэгом в начале игры
    void Start () {
        // Counted once at start, so pickups spawned later are not in the total.
        TotalCount = GameObject.FindGameObjectsWithTag(ObjectTag).Length;
    }

    //выводим на экран информацию об объектах; если собраны все объекты,
    //переводим интерфейс в режим Win, выиграли
    void Update()
    {
        if (ShowInfo)
        {
            UserInterface.Instance.LeftUpText = CurrentCount + "/" + TotalCount;
        }

        // With no tagged objects at start the total is 0, so this is true on the first frame and
        // the mode flips to Win at once.
        if (CurrentCount >= TotalCount)
        {
            // The mode is only set when it differs, so it is not reassigned every frame.
            if (UserInterface.Instance.Mode != InterfaceMode.Win)
            {
                UserInterface.Instance.Mode = InterfaceMode.Win;
            }
        }
    }

    //если столкнулись с объектом соответствующим тегу, создаем анимацию взрыва
    //увеличиваем счетчик собранных объектов, уничтожаем объект
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == ObjectTag)
        {
            if (Explosion != null)
            {
                Instantiate(Explosion, other.transform.position, other.transform.rotation);
            }
            CurrentCount++;
	        // The count rises once per contact that is reported; two reports before the destroy
	        // takes effect would count the same object twice.
	        Destroy(other.gameObject);
            
        }
    }
}
