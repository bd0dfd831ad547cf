/*
 * Holds shop and progress values in static fields (items, distance, game time, coins, cars, car
 * selection, missions) with setters that take a key or an index.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
    public static string daoju_speedup;
    public static string daoju_mag;
    public static float local_dis;
    public static float local_game_time;
    /// <summary>
    /// Coins are stored as a string, while last_coins is an int.
    /// </summary>
    public static string coins;
    public static int last_coins;
    /// <summary>
    /// Set to null explicitly, which is the same as its default.
    /// </summary>
    public static string daoju_super = null;
    public static string cars;
    public static string cars_select;
    public static string mission;

    /// <summary>
    /// Takes an item key and a count.
    /// </summary>
    public static void set_daoju_num(string key, int num)
    {

    }

    /// <summary>
    /// Takes a car index and a count, and set_car_select takes only an index.
    /// </summary>
    public static void set_car_num(int index, int num)
    {

    }

    public static void set_car_select(int index)
    {

    }

    public static void set_mission_num(int index, int num)
    {

    }
}
