using UnityEngine;

public class RALRENORChangeLan : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {

    }

    //通过切换语言来达到实时更换动态标签
    void changeTk2d()
    {
        
    }

    void changeNgui()
    {
        
    }
}
