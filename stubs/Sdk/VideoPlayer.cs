// Stand-in for the native full-screen video player: there is no screen, so a video ends at once.
using UnityEngine;

public class VideoPlayer
{
    public static VideoPlayer Play(string file)
    {
        Debug.Log("[Sdk] VideoPlayer " + file);
        return new VideoPlayer();
    }

    public static void Destory()
    {
    }
}
