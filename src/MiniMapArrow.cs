using UnityEngine;

//скрипт выводит на карту навигатор парусника
public class MiniMapArrow : MonoBehaviour {

	//параметры навигатора
    public Texture2D texture;
    public Transform target;

    private Transform tform;

    // Use this for initialization
    void Start ()
    {
        tform = transform;
        GetComponentInChildren<Renderer>().material.mainTexture = texture;
    }
	
	// обновляем нагигатор, каждый проход программы
	void Update ()
	{
	    // Height is kept so the arrow stays on the map plane while following the target in x and
	    // z.
	    tform.position = new Vector3(target.position.x, tform.position.y, target.position.z);
	    // Only the yaw is copied from the target, so the arrow turns flat.
	    tform.rotation = Quaternion.Euler(tform.eulerAngles.x, target.eulerAngles.y, tform.eulerAngles.z);
	}
}
