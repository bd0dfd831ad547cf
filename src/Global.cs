/*
 * Keeps game-wide values in static fields: score, candy, mute flags, and the current game state.
 */
using UnityEngine;

public class Global : MonoBehaviour
{
    public static int score;//玩家分数
    public static int candy;//玩家候选消除
    public static int isBgMusic_mute = 0; //0开启音乐 1关闭音乐
    /// <summary>
    /// Like the music flag, only 0 and 1 carry a meaning here.
    /// </summary>
    public static int isEffect_mute = 0; //0开启音机 1关闭音效

    public enum GAME_STATE //游戏状态
    {
        init = 0,
        ready,
        run,
        change,
        pause,
        end
    }

    /// <summary>
    /// Starts at init. Because it is static, it keeps its value across scene loads until the
    /// process ends.
    /// </summary>
    public static GAME_STATE game_state = GAME_STATE.init;//游戏状态

    public static void ScaleScreen()//调整屏幕，使页面长宽比为2：3
    {

    }
}
