/*
 * Mutes and resumes all sound through Unity's global AudioListener.pause flag.
 */
using UnityEngine;

public class MyMusic
{
    public static void stopAll()
    {
        AudioListener.pause = true;
    }

    public static void resumeAll()
    {
        AudioListener.pause = false;
    }
}
