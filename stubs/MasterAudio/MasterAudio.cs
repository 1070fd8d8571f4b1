// Stand-in for Master Audio (DarkTonic.MasterAudio): the sounds asked for are kept by name, nothing is played.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        /// <summary>The names of the sounds asked for, in order.</summary>
        public static readonly List<string> RequestedSounds = new List<string>();

        public static bool PlaySound3DAtTransformAndForget(string sType, Transform sourceTrans, float volumePercentage = 1.0f)
        {
            RequestedSounds.Add(sType);
            return true;
        }
    }
}
