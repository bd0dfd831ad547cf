/*
 * Holds static display constants: a 640 by 960 reference resolution, a 60 FPS base rate, and
 * factors for converting between pixels and positions.
 */
using UnityEngine;

public class Define : MonoBehaviour
{
    //帧率
    //60FPS
    public static int frameRate = 0;//运行时当前帧率
    public static float w = 640; //分辨率
    public static float h = 960;
    public static int baseFrameRate = 60;//标准帧率
    /// <summary>
    /// Computed once when the type initialises. With w = 640 both factors are 1, and a later change
    /// to w does not update them.
    /// </summary>
    public static float posToPixel = w / 640f;//位置转换为像素
    public static float pixelToPos = 640f / w;//像素转换为坐标
    /// <summary>
    /// Converts radians to degrees.
    /// </summary>
    public static float pi180 = 180f / 3.1415926f;
    public static int CN = 2;
}
