/*
 * Assigns the chosen texture as the main texture of this object's material at start.
 */
using UnityEngine;

public class MiniMap : MonoBehaviour {
    public Texture2D texture;
    void Start () {
        this.renderer.material.mainTexture = texture;
	}
}
