/*
 * Stores a UI camera, a quadrant layout, a rect, and a width and height as private state for its
 * own methods.
 */
using UnityEngine;

/// <summary>
/// With ExecuteInEditMode, Unity also calls OnEnable in the editor, not only in play mode.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("Auto Layout #0")]
public class AutoLayout : MonoBehaviour
{
    private Camera uiCamera;
    private QuadrantLayout quadrant;
    Rect mRect;
    float width, height;

    void OnEnable()
    {

    }

    private void updateMarginOffset()
    {

    }

    private void redressTransform()
    {

    }
}
