/*
 * A static wrapper with int, float, and string setters. It is not a component, so no instance is
 * needed. It imports System.Security.Cryptography and shares a key and an IV as static byte
 * arrays.
 */
using System.Security.Cryptography;
using UnityEngine;

public class RALRENORPlayerPrefs
{
    // 加密
    private static byte[] byKey = null;
    /// <summary>
    /// A static reference that stays null until assigned.
    /// </summary>
    private static byte[] byIV;

    // 加密
    public static void SetInt(string str, int i)
    {

    }

    /// <summary>
    /// Same key-and-int signature as SetInt.
    /// </summary>
    public static void SetIntPro(string str, int i)
    {

    }

    public static void SetFloatPro(string str, float i)
    {

    }

    public static void SetStringPro(string str, string i)
    {

    }
}
