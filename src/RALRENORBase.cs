/*
 * Provides static GameObject helpers. They toggle rendering, recolour an object, a child, or a
 * sprite, and clear children. They also measure world-space mesh extents, top and bottom or left
 * and right, for an object alone or with its children.
 */
using System;
using UnityEngine;

public class RALRENORBase : MonoBehaviour
{
    /// <summary>
    /// Midnight UTC on 1 January 1970. It is the base for converting timestamps to and from seconds
    /// since the Unix epoch.
    /// </summary>
    public static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public static void layerRenderChange(GameObject obj, bool enabled)
    {

    }

    public static void layerColorChange(GameObject obj, Color c)
    {

    }

    public static void layerChildColorChange(GameObject obj, string child_name, Color c)
    {

    }

    /// <summary>
    /// Picks the child by index instead of by name.
    /// </summary>
    public static void layerChildColorChange(GameObject obj, int child_num, Color c)
    {

    }

    public static void spriteColorChange(GameObject obj, Color c)
    {
    }

    //销毁物体所有子物体
    public static void cleanChildInLayer(GameObject obj)
    {

    }

    #region 获取物体在世界坐标下网格上下边距
    //获取物体在世界坐标下网格上下边距
    public static void getObjMeshTB(GameObject obj, ref float t, ref float b)
    {

    }

    //获取物体的子物体在世界坐标下网格上下边距
    static void _getObjChildsMeshTB(GameObject obj, ref float t, ref float b)
    {

    }

    /// <summary>
    /// t and b are ref parameters, so the caller's variables can be both read and written.
    /// </summary>
    public static void getObjChildsMeshTB(GameObject obj, ref float t, ref float b)
    {

    }
    #endregion

    #region 获取物体在世界坐标下网格左右边距
    //获取物体在世界坐标下网格左右边距
    public static void getObjMeshLR(GameObject obj, ref float l, ref float r)
    {

    }

    /// <summary>
    /// Private counterpart of the public left-right children measurement. It works on the same ref
    /// l and r.
    /// </summary>
    static void _getObjChildsMeshLR(GameObject obj, ref float l, ref float r)
    {

    }

    public static void getObjChildsMeshLR(GameObject obj, ref float l, ref float r)
    {

    }
    #endregion
}
