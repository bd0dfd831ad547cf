using UnityEngine;

public class RALRENORMonoBehaviour : MonoBehaviour
{

    void Update()
    {
        // Unity calls Update each frame; subclasses override the virtual hook instead of Update.
        RALRENORUpdate();
    }

    void FixedUpdate()
    {
        // Runs on the fixed physics step.
        RALRENORFixedUpdate();
    }

    void LateUpdate()
    {
        // Runs after all Update calls in the frame.
        RALRENORLateUpdate();
    }

    // The message that ends a move (iTween's oncomplete): the object takes itself out of the scene.
    void RALRENORDestroy()
    {
        Destroy(gameObject);
    }

    virtual public void RALRENORUpdate()
    {

    }

    virtual public void RALRENORFixedUpdate()
    {

    }

    virtual public void RALRENORLateUpdate()
    {

    }

}
