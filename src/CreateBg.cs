/*
 * Stores a picture name in pic_n for Awake and for createChessBoard, which takes a name.
 */
using UnityEngine;

public class CreateBg : MonoBehaviour
{
    public string pic_n;

    void Awake()
    {

    }

    void createChessBoard(string _name)
    {

    }
}
