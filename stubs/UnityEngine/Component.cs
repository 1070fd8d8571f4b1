// Stand-in for Unity's Component and Behaviour: the link to the GameObject, component look-ups and the enabled flag.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject != null ? _gameObject.name : null; }
            set { _gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return _gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return _gameObject.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return _gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return _gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return _gameObject.GetComponentInParent<T>();
        }

        internal virtual Component CreateCopy()
        {
            return (Component)Activator.CreateInstance(GetType(), true);
        }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value)
                {
                    return;
                }
                _enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if ((object)mb == null || _gameObject == null || !_gameObject.activeInHierarchy)
                {
                    return;
                }
                if (value)
                {
                    Engine.Awaken(mb);
                }
                else if (mb._awoken)
                {
                    mb.CallMessage("OnDisable");
                }
            }
        }

        internal void SetEnabledSilently(bool value)
        {
            _enabled = value;
        }
    }
}
