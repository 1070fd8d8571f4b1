// Stand-in for Master Audio (DarkTonic.MasterAudio): the sounds asked for are kept by name, nothing is played.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        /// <summary>The names of the sounds asked for, in order.</summary>
        public static readonly List<string> RequestedSounds = new List<string>();

        /// <summary>The music (playlists) and the sound effects (mixer) muted.</summary>
        public static bool PlaylistsMuted { get; set; }
        public static bool MixerMuted { get; set; }

        public static bool PlaySoundAndForget(string sType, float volumePercentage = 1.0f, float? pitch = null, float delaySoundTime = 0.0f, string variationName = null)
        {
            RequestedSounds.Add(sType);
            return true;
        }

        public static void StopAllOfSound(string sType)
        {
        }

        public static bool PlaySound3DAtTransformAndForget(string sType, Transform sourceTrans, float volumePercentage = 1.0f)
        {
            RequestedSounds.Add(sType);
            return true;
        }
    }
}
