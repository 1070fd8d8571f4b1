// Stand-in for Unity's GameObject: components, the active state with Awake/OnEnable/OnDisable, layers, tags and SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        private Transform _transform;
        private bool _activeSelf = true;

        public int layer;
        public string tag = "Untagged";

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Engine.AllObjects.Add(this);
            bool rect = components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
            _transform = rect ? new RectTransform() : new Transform();
            AttachSilently(_transform);
            if (components == null)
            {
                return;
            }
            foreach (Type t in components)
            {
                if (t != null && t != typeof(RectTransform) && t != typeof(Transform))
                {
                    AddComponent(t);
                }
            }
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return _activeSelf && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy); }
        }

        #region Components

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                if (!(_transform is RectTransform))
                {
                    RectTransform rt = new RectTransform();
                    _transform.ReplaceWith(rt);
                    Components[Components.IndexOf(_transform)] = rt;
                    rt._gameObject = this;
                    _transform._destroyed = true;
                    _transform = rt;
                }
                return _transform;
            }
            foreach (RequireComponent req in type.GetCustomAttributes<RequireComponent>(true))
            {
                // A component that is itself of the required type satisfies the requirement.
                if (req.Type != null && !req.Type.IsAssignableFrom(type) && GetComponent(req.Type) == null)
                {
                    AddComponent(req.Type);
                }
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            AttachSilently(c);
            if (activeInHierarchy)
            {
                Engine.Awaken(c);
            }
            return c;
        }

        internal void AttachSilently(Component c)
        {
            c._gameObject = this;
            Components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb != null)
            {
                Engine.Behaviours.Add(mb);
            }
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in Components)
            {
                if (type.IsInstanceOfType(c) && !c._destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            foreach (Component c in Components)
            {
                if (c is T && !c._destroyed)
                {
                    result.Add((T)(object)c);
                }
            }
            return result.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            if (includeInactive || activeInHierarchy)
            {
                T found = GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            for (int i = 0; i < _transform.childCount; ++i)
            {
                T found = _transform.GetChild(i).gameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> result = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                result.AddRange(GetComponents<T>());
            }
            for (int i = 0; i < _transform.childCount; ++i)
            {
                result.AddRange(_transform.GetChild(i).gameObject.GetComponentsInChildren<T>(includeInactive));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Walks from this object up through every parent, active or not; Unity's
        /// GetComponentInParent by default returns components only from active objects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = _transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        #endregion

        #region Messages

        /// <summary>Calls the named method, private too, on every behaviour of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            // Every behaviour gets the call even when this object is inactive, and when no
            // behaviour has the method nothing happens; Unity sends no messages to inactive
            // objects and by default logs an error when no behaviour receives one.
            foreach (Component c in Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb != null && !mb._destroyed)
                {
                    mb.CallMessage(methodName, value);
                }
            }
        }

        #endregion

        #region Activation

        public void SetActive(bool value)
        {
            if (_activeSelf == value)
            {
                return;
            }
            bool before = activeInHierarchy;
            _activeSelf = value;
            bool after = activeInHierarchy;
            if (!before && after)
            {
                ActivateTree();
            }
            else if (before && !after)
            {
                DeactivateTree();
            }
        }

        internal void SetActiveSilently(bool value)
        {
            _activeSelf = value;
        }

        internal void RunLifecycle()
        {
            if (activeInHierarchy)
            {
                ActivateTree();
            }
        }

        internal void ActivateTree()
        {
            foreach (Component c in Components.ToArray())
            {
                if (!c._destroyed && activeInHierarchy)
                {
                    Engine.Awaken(c);
                }
            }
            for (int i = 0; i < _transform.childCount; ++i)
            {
                GameObject child = _transform.GetChild(i).gameObject;
                if (child._activeSelf && activeInHierarchy)
                {
                    child.ActivateTree();
                }
            }
        }

        internal void DeactivateTree()
        {
            foreach (Component c in Components.ToArray())
            {
                Animator animator = c as Animator;
                if ((object)animator != null)
                {
                    animator.ResetParameters();
                }
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb == null || mb._destroyed)
                {
                    continue;
                }
                if (mb.enabled && mb._awoken)
                {
                    mb.CallMessage("OnDisable");
                }
                mb.StopAllCoroutines();
            }
            for (int i = 0; i < _transform.childCount; ++i)
            {
                GameObject child = _transform.GetChild(i).gameObject;
                if (child._activeSelf)
                {
                    child.DeactivateTree();
                }
            }
        }

        #endregion
    }
}
