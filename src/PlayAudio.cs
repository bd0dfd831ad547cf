/*
 * Holds the game's sound clips as inspector fields. It offers methods to play a clip, with or
 * without looping, to play background music, and to stop clips.
 */
using UnityEngine;
using System.Collections;

public class PlayAudio : MonoBehaviour
{
    public AudioClip bg_music;
    public AudioClip click_sound;
    public AudioClip swap_sound;
    public AudioClip point_sound;
    public AudioClip new_card_sound;
    public AudioClip winStar_sound;
    public AudioClip slime_sound;
    public AudioClip win_sound;
    /// <summary>
    /// Arrays of clip variants whose sizes are set in the inspector.
    /// </summary>
    public AudioClip[] pull_sound;
    public AudioClip[] card_list_sound;
    /// <summary>
    /// This ArrayList is untyped, so anything read from it needs a cast.
    /// </summary>
    ArrayList audio_list = new ArrayList();
    /// <summary>
    /// Static, so every script reads the same single reference.
    /// </summary>
    public static PlayAudio self;
    void Awake()
    {
    }
    public void play(AudioClip audio)
    {

    }
    /// <summary>
    /// Yields null once, so it resumes on the next frame.
    /// </summary>
    IEnumerator _play(AudioClip audio)
    {
        yield return null;
    }

    /// <summary>
    /// Overload of play that adds a loop flag.
    /// </summary>
    public void play(AudioClip audio, bool isloop)
    {

    }

    /// <summary>
    /// Takes a volume and a loop flag along with the clip.
    /// </summary>
    IEnumerator _bgPlay(AudioClip audio, float volume, bool isloop)
    {
        yield return null;
    }

    public void playBG(AudioClip audio)
    {

    }

    public void stopAllBG()
    {

    }

    public void stop(AudioClip audio)
    {

    }
}
