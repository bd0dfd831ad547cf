/*
 * Has one static method, scale, that takes a GameObject and a scaling value.
 */
using UnityEngine;

public class RALRENOREffectHelper : MonoBehaviour
{
    #region 粒子特效放大
    //粒子特效放大
    public static void scale(GameObject obj, float ScalingValue)
    {

    }
    #endregion
}
