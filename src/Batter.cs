using UnityEngine;

/// <summary>
/// A MonoBehaviour whose Start and Update both do nothing.
/// </summary>
public class Batter : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
	    
	}
}
