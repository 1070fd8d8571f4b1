// Stand-in for Unity's Animator, ParticleSystem and AudioListener: they keep the state the scripts set, readable through Unity's getters.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        private Dictionary<string, bool> _bools = new Dictionary<string, bool>();
        private Dictionary<string, int> _ints = new Dictionary<string, int>();

        public void SetTrigger(string name)
        {
            _bools[name] = true;
        }

        public void SetBool(string name, bool value)
        {
            _bools[name] = value;
        }

        /// <summary>As in Unity, a trigger reads as a bool that stays set until it is reset.</summary>
        public bool GetBool(string name)
        {
            bool value;
            return _bools.TryGetValue(name, out value) && value;
        }

        public void SetInteger(string name, int value)
        {
            _ints[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            return _ints.TryGetValue(name, out value) ? value : 0;
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
        }

        /// <summary>As in Unity, deactivating the animator's object sets its parameters back to their defaults.</summary>
        internal void ResetParameters()
        {
            _bools.Clear();
            _ints.Clear();
        }
    }

    public sealed class ParticleSystem : Component
    {
        /// <summary>One cycle's length in seconds (the legacy duration property).</summary>
        public float duration { get; set; } = 1.0f;

        public bool isPlaying { get; private set; }

        public void Play(bool withChildren = true)
        {
            isPlaying = true;
            if (withChildren)
            {
                ForChildren(ps => ps.isPlaying = true);
            }
        }

        public void Stop(bool withChildren = true)
        {
            isPlaying = false;
            if (withChildren)
            {
                ForChildren(ps => ps.isPlaying = false);
            }
        }

        private void ForChildren(System.Action<ParticleSystem> action)
        {
            ForDescendants(transform, action);
        }

        private static void ForDescendants(Transform t, System.Action<ParticleSystem> action)
        {
            foreach (Transform child in t)
            {
                ParticleSystem ps = child.GetComponent<ParticleSystem>();
                if (ps != null)
                {
                    action(ps);
                }
                ForDescendants(child, action);
            }
        }
    }

    public sealed class AudioListener : Behaviour
    {
    }
}
