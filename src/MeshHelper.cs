/*
 * Exposes a static topMove that takes an object and an offset, plus a private static maxInt that
 * starts at 0.
 */
using UnityEngine;

public class MeshHelper : MonoBehaviour
{
    static int maxInt = 0;
    public static void topMove(GameObject obj, float offset)
    {

    }
}
