using UnityEngine;

public class FPS : MonoBehaviour
{
    /// <summary>
    /// Static switch shared by every FPS instance.
    /// </summary>
    public static bool isEnabled = false;

    /// <summary>
    /// Interval in seconds, 1.0 by default.
    /// </summary>
    public float updateDelay = 1.0f;
    private GUIStyle fpsStyle;

    private float accum = 0f;
    private int frames = 0;
    private float timeleft;
    private string fps = "";

    // Use this for initialization
    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {

    }
}
