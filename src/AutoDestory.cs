using UnityEngine;

/// <summary>
/// Holds a lifetime value in the public field time; Start does nothing with it.
/// </summary>
public class AutoDestory : MonoBehaviour
{
    public float time;

    // Use this for initialization
    void Start()
    {

    }
}
