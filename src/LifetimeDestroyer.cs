using UnityEngine;

public class LifetimeDestroyer : MonoBehaviour {

    //скрипт уничтожает объект после передишенного времени
    public float LifeTime; //время жизни
    private float timer;

	void Start () {
	    
	}
	
	void Update () {
	    // The object lives one frame past LifeTime because the timer is checked before it is
	    // advanced.
	    if (timer > LifeTime)
	    {
	        Destroy(this.gameObject);
	    }
	    else
	    {
	        timer += Time.deltaTime;
	    }
	}
}
