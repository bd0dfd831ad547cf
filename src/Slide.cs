using UnityEngine;

public class Slide : MonoBehaviour
{
    public enum Direction
    {
        up,
        right,
        down,
        left,
        /// <summary>
        /// no is the value for no direction.
        /// </summary>
        no
    }

    /// <summary>
    /// Static flags and start coordinates are shared by every Slide.
    /// </summary>
    public static bool isUp;
    public static bool isDown;
    public static bool isMove = false;
    public static int a;
    public Direction direction;
    public static int startX;
    public static int startY;
    public static Slide self;

    // Use this for initialization
    void Awake()
    {
        // Set in Awake, so code that reads self in Start can rely on it being set already; a later
        // Slide overwrites it.
        self = this;
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void reset()
    {

    }

    public void slide()
    {

    }
}
