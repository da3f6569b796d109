using UnityEngine;

//скрипт присоединенный к точкам навигации
[ExecuteInEditMode]
public class NavPoint : MonoBehaviour {

    public static int count; // счетчик присоединенных точек навигации
	

    //при выполнении игры в редакторе, новой точке присоединяется уникальное имя
    void Start ()
    {
        if (Application.isEditor)
        {
            if (name == "NavPoint")
            {
                // The counter is shared by every NavPoint and runs separately from the CheckPoint
                // counter.
                count++;
                name = "NavPoint " + count;
            }
        }
        else
        {
            // Outside the editor only the component is removed; the point object stays for the
            // routes.
            Destroy(this);
        }
    }
}
