/*
 * Defines a button with a target object, a message name, a base transform, a scale factor (1.2 by
 * default), and pixel offsets for width and height. It also keeps private axis values, a send
 * flag, a tolerance, and a PlayAudio reference.
 */
using UnityEngine;
using System.Collections;

public class CC_Button : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every button; it starts false.
    /// </summary>
    public static bool isEnable = false;
    public GameObject targetObject;
    public string messageName;
    public Transform baseTransform;
    public float scale = 1.2f;
    public float WscalePix = 0f;
    public float HscalePix = 0f;
    private float AxisX;
    private float AxisY;
    private bool isSendMessage = false;

    private float err = 0.1f;
    private PlayAudio playaudio;

    // Use this for initialization
    void Start()
    {
        
    }

	// Update is called once per frame
	void Update ()
    {
	    
	}

    /// <summary>
    /// Yields null once, so the coroutine resumes on the next frame.
    /// </summary>
    IEnumerator wPress()
    {
        yield return null;
    }
}
