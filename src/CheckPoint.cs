using UnityEngine;

//скрипт присоединенный к чекпоинтам
[ExecuteInEditMode]
public class CheckPoint : MonoBehaviour {
    
    /// <summary>
    /// Static, so the count is shared by every checkpoint and resets only when the domain reloads.
    /// </summary>
    public static int count; //счетчик чекпоинтов, используется в редакторе
	
    void Start () {
        
        if (Application.isEditor)
        {
            //при размещении нового чекпоимта, ему присваивается уникальное имя
            if (name == "CheckPoint")
            {
                // Only objects still named exactly "CheckPoint" are renamed, which keeps numbered
                // ones stable across reloads.
                count++;
                name = "CheckPoint " + count;
            }
        }
        else
        {
            //уничтожаем скрипт в сборке, скрипт требуется только для отображения на сцене в редакторе
            Destroy(this);
        }
	}
}
