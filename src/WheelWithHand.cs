/*
 * Poses the wheel-and-hand animation from the player ship's steer value, freezing one of two clips
 * at a matching time each frame.
 */
using UnityEngine;

public class WheelWithHand : MonoBehaviour {
    public ShipPlayer cp; 
    public AnimationClip left;
    public AnimationClip right;
    private Animation anim;

	void Start () {
	    anim = animation;
        anim.AddClip(left, left.name);
        anim.AddClip(right, right.name);
	}
	
	void Update () {
	    if (cp.steer > 0.0f) {
            //анимация поворота направо
            float clipTime = cp.steer * right.length;
            // Steer 0.5 on a 2-second clip freezes the pose at 1 second, and zero steer takes the
            // left clip at its start.
            anim[right.name].time = clipTime;
            anim[right.name].speed = 0.0f;
            anim.Play(right.name);
        }
        else {
            //анимация поворота налево
            float clipTime = Mathf.Abs(cp.steer) * left.length;
            anim[left.name].time = clipTime;
            anim[left.name].speed = 0.0f;
            anim.Play(left.name);
        }
	}
}
