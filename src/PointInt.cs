/*
 * A plain class, not a component, that pairs integer x and y and is built from two ints.
 */
using UnityEngine;

/// <summary>
/// Because this is a class, assigning an instance shares it rather than copying it.
/// </summary>
public class PointInt
{
    public int x, y;

    public PointInt(int i, int j)
    {

    }
}
