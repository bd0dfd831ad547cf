using UnityEngine;

public class RALRENORLookAt : MonoBehaviour
{
    public Transform target;

    // Use this for initialization
    void Start()
    {
        
    }
	
	// Update is called once per frame
	void LateUpdate ()
    {
        
    }
}
