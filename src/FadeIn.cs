using UnityEngine;

public class FadeIn : MonoBehaviour
{

    //объект типа Texture2D, фон черного цвета
    private Texture2D black;

    void Start()
    {
        // A 1x1 texture stretched over the screen acts as the fade overlay.
        black = new Texture2D(1, 1);
        black.SetPixels(new[] { Color.black });
        black.Apply();
    }

    //отображение черного фона с плавным исчезновением
    void OnGUI()
    {
        // Drawing stops after 3 seconds, whatever alpha is left.
        if (Time.timeSinceLevelLoad < 3)
        {
            GUI.DrawTexture(Interface.FullScreen, black, ScaleMode.StretchToFill, true);
            // The pixel is lerped from its current colour, so the fade speeds up over time; t
            // reaches 1 at 2 seconds and the overlay goes clear.
            black.SetPixel(0, 0, Color.Lerp(black.GetPixel(0, 0), Color.clear,
                Time.timeSinceLevelLoad / 2));
            black.Apply();
        }
    }
}
