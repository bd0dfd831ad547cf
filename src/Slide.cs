/*
 * Turns a mouse drag into a swipe direction. On button down it stores the start position in
 * statics. On release it classifies the drag by its larger axis, passes any real direction to
 * BoardController.self.move, then resets.
 */
using UnityEngine;

public class Slide : MonoBehaviour
{
    /// <summary>
    /// no marks a drag too short to count as a swipe.
    /// </summary>
    public enum Direction
    {
        up,
        right,
        down,
        left,
        no
    }

    public static bool isUp;
    public static bool isDown;
    public static bool isMove = false;
    public static int a;
    /// <summary>
    /// Starts as up, the enum's zero value, until the first reset sets it to no.
    /// </summary>
    public Direction direction;
    /// <summary>
    /// Static, so the start point is shared by all instances. The int cast drops fractional pixels.
    /// </summary>
    public static int startX;
    public static int startY;
    public static Slide self;

    // Use this for initialization
    void Awake()
    {
        // If several instances exist, the last one to wake is the one stored.
        self = this;
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // True only on the frame the button goes down.
        if (Input.GetMouseButtonDown(0))
        {
            isDown = true;
            startX = (int)Input.mousePosition.x;
            startY = (int)Input.mousePosition.y;
        }
        // Requiring isDown ignores a release whose press this script never saw.
        if (isDown && Input.GetMouseButtonUp(0))
        {
            // Example: press at (100,200), release at (160,180). Then dx = 60, dy = -20, and 80 ≥
            // 30 with |dx| > |dy|, so the result is right. On a tie the drag counts as vertical.
            int dx = (int)Input.mousePosition.x - startX;
            int dy = (int)Input.mousePosition.y - startY;
            // A drag shorter than 30 pixels is no swipe.
            if (System.Math.Abs(dx) + System.Math.Abs(dy) < 30)
                direction = Direction.no;
            else if (System.Math.Abs(dx) > System.Math.Abs(dy))
                direction = dx > 0 ? Direction.right : Direction.left;
            else
                direction = dy > 0 ? Direction.up : Direction.down;
            // slide must run before reset, because reset clears direction.
            slide();
            reset();
        }
    }

    public void reset()
    {
        isDown = false;
        direction = Direction.no;
    }

    public void slide()
    {
        // BoardController.self has to be set whenever a real swipe arrives.
        if (direction != Direction.no)
            BoardController.self.move(direction);
    }
}
