// Stand-in for the Audio Toolkit's AudioController: no sound device here, so it keeps the IDs played.
using System.Collections.Generic;

public static class AudioController
{
    public static List<string> played = new();
    public static void Play(string audioID) => played.Add(audioID);
}
