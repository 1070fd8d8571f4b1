// Stand-in for Unity's MonoBehaviour and coroutines: messages found by name (private too), StartCoroutine/StopCoroutine, WaitForSeconds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<string, MethodInfo> _methods = new Dictionary<string, MethodInfo>();

        internal bool _awoken;
        internal bool _started;
        internal readonly List<Coroutine> _coroutines = new List<Coroutine>();

        #region Messages

        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo found;
            if (_methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            _methods[key] = found;
            return found;
        }

        /// <summary>Calls a message method by name, as Unity does; false when this behaviour has none.</summary>
        internal bool CallMessage(string name, object value = null)
        {
            MethodInfo m = FindMethod(GetType(), name);
            if (m == null)
            {
                return false;
            }
            object result;
            // An exception thrown by the message is rethrown unwrapped, so it propagates out of
            // Engine.Step; Unity instead logs an exception thrown in a message and goes on with
            // the other behaviours.
            try
            {
                result = m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            IEnumerator routine = result as IEnumerator;
            if (routine != null)
            {
                StartCoroutine(routine);
            }
            return true;
        }

        #endregion

        #region Coroutines

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return StartCoroutine(routine, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started: no such method");
                return null;
            }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null);
            return StartCoroutine(routine, methodName);
        }

        private Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            // A null routine is reported with the inactive-object error and gives null; Unity's
            // StartCoroutine throws a NullReferenceException for a null routine.
            if (routine == null || _gameObject == null || !_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive");
                return null;
            }
            Coroutine c = new Coroutine(this, routine, methodName);
            _coroutines.Add(c);
            c.Advance();
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in _coroutines.ToArray())
            {
                if (c.MethodName == methodName)
                {
                    c.Stop();
                }
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in _coroutines.ToArray())
            {
                c.Stop();
            }
        }

        #endregion
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    /// <summary>A running coroutine: resumed once a frame, after a WaitForSeconds' scaled time, or when the coroutine it yielded ends.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour Owner;
        internal readonly IEnumerator Routine;
        internal readonly string MethodName;
        internal bool Done;
        private double _resumeAt;
        private Coroutine _waitingFor;
        private Coroutine _waiter;
        private int _lastFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Owner = owner;
            Routine = routine;
            MethodName = methodName;
        }

        internal void Stop()
        {
            Done = true;
            Owner._coroutines.Remove(this);
        }

        internal void Advance()
        {
            if (Done || _lastFrame == Time.frameCount)
            {
                return;
            }
            if ((_waitingFor != null && !_waitingFor.Done) || Engine.TimeD < _resumeAt - 1e-6)
            {
                return;
            }
            _waitingFor = null;
            _lastFrame = Time.frameCount;
            // An exception thrown by the routine propagates from here to whoever called Advance;
            // Unity logs such an exception and ends that coroutine.
            if (!Routine.MoveNext())
            {
                Stop();
                if (_waiter != null && !_waiter.Done && _waiter._waitingFor == this)
                {
                    _waiter._lastFrame = -1;
                    _waiter.Advance();
                }
                return;
            }
            object current = Routine.Current;
            WaitForSeconds wait = current as WaitForSeconds;
            if (wait != null)
            {
                _resumeAt = Engine.TimeD + wait.Seconds;
                return;
            }
            Coroutine nested = current as Coroutine;
            IEnumerator routine = current as IEnumerator;
            if (routine != null)
            {
                nested = Owner.StartCoroutine(routine);
            }
            if (nested != null && !nested.Done)
            {
                _waitingFor = nested;
                nested._waiter = this;
            }
        }
    }
}
