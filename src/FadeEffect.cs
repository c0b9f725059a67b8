/*
 * Draws a full-screen texture on every GUI pass. Its alpha starts opaque and moves toward 0 or 1
 * at fadeSpeed per second; BeginFade sets the direction, and each level load starts a fade-out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeEffect : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.8f;
    private int drawnDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;
   
    void OnGUI()
    {
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawnDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }

    /// <summary>
    /// Returns fadeSpeed so callers can time a wait: a full fade takes 1/fadeSpeed seconds, 1.25 s
    /// at 0.8.
    /// </summary>
    public float BeginFade(int direction)
    {
        fadeDir = direction;
        return fadeSpeed;
    }

    public void OnLevelWasLoaded(int level)
    {
        BeginFade(-1);
    }
}
