/*
 * Waits one second of scaled game time in a coroutine, then destroys the game object this
 * component is on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AutoDes : MonoBehaviour
{
    public float t;

    // Use this for initialization
    void Start()
    {

    }

    IEnumerator auto()
    {
        yield return new WaitForSeconds(1f);

        Destroy(gameObject);
    }
}
