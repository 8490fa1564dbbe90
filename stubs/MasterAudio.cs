// Plain stand-in for the Master Audio plug-in: volumes kept for the life of the process, and a sound
// "played" by writing its name to the log, silent while the mixer volume is 0.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public static class PersistentAudioSettings
    {
        public static float MixerVolume = 1;
        public static float MusicVolume = 1;
    }

    public static class MasterAudio
    {
        public static void PlaySound(string soundName)
        {
            if (PersistentAudioSettings.MixerVolume != 0) Debug.Log("MasterAudio plays " + soundName);
        }
    }
}
