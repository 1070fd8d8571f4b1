// Stand-in for the Highlighting System's Highlighter: it keeps the highlight state it is given; nothing is drawn.
using UnityEngine;

namespace HighlightingSystem
{
    public class Highlighter : MonoBehaviour
    {
        public bool occluder;
        public bool seeThrough;

        // Flashing between two colours at a frequency.
        public bool flashing { get; private set; }
        public Color flashingColor1 { get; private set; }
        public Color flashingColor2 { get; private set; }
        public float flashingFrequency { get; private set; }

        // A constant highlight, faded in or out over transitionTime.
        public bool constantly { get; private set; }
        public Color constantColor { get; private set; }
        public float transitionTime { get; private set; }

        public void FlashingOn(Color color1, Color color2, float freq)
        {
            flashing = true;
            flashingColor1 = color1;
            flashingColor2 = color2;
            flashingFrequency = freq;
        }

        public void FlashingOff()
        {
            flashing = false;
        }

        public void ConstantOn(Color color, float time)
        {
            constantly = true;
            constantColor = color;
            transitionTime = time;
        }

        public void ConstantOff(float time)
        {
            constantly = false;
            transitionTime = time;
        }
    }
}
