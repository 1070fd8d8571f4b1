// Stand-in for Unity's UnityEngine.Object: identity, Unity's "destroyed equals null", Instantiate as a deep copy and FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static int _nextInstanceId = 1;
        private readonly int _instanceId;
        internal bool _destroyed;

        public Object()
        {
            _instanceId = _nextInstanceId++;
        }

        public virtual string name { get; set; }

        public int GetInstanceID()
        {
            return _instanceId;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (other != null && o == null)
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return _instanceId;
        }

        public override string ToString()
        {
            // Gives only the name here, while Unity's Object.ToString appends the type in
            // parentheses after the name.
            return name;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x._destroyed;
            bool yNull = (object)y == null || y._destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        #region Find

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.AllObjects.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                Component c = go.GetComponent(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectOfType(typeof(T)) as T;
        }

        #endregion

        #region Instantiate

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original, null, false);
        }

        /// <summary>
        /// Copies the whole hierarchy: public and [SerializeField] fields of the game's behaviours,
        /// the state of the engine's components, with references into the copied hierarchy
        /// remapped to the copies. Awake and OnEnable run once the copy is in place and active.
        /// </summary>
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            GameObject source = original as GameObject;
            if ((object)source == null)
            {
                source = ((Component)original).gameObject;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
            {
                Component src = pair.Key as Component;
                if ((object)src != null && !(src is Transform))
                {
                    CopyFields(src, (Component)pair.Value, map);
                }
            }
            copy.name = source.name + "(Clone)";
            if (parent != null)
            {
                copy.transform.SetParent(parent, instantiateInWorldSpace);
            }
            else
            {
                copy.transform.localPosition = source.transform.position;
                copy.transform.localRotation = source.transform.rotation;
            }
            copy.RunLifecycle();
            return (original is GameObject) ? copy : map[original];
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, source.transform is RectTransform ? typeof(RectTransform) : null);
            copy.SetActiveSilently(source.activeSelf);
            copy.layer = source.layer;
            copy.tag = source.tag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            source.transform.CopyLocalTo(copy.transform);
            foreach (Component c in source.Components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component cc = c.CreateCopy();
                copy.AttachSilently(cc);
                map[c] = cc;
            }
            for (int i = 0; i < source.transform.childCount; ++i)
            {
                GameObject child = CopyTree(source.transform.GetChild(i).gameObject, map);
                child.transform.SetParentRaw(copy.transform);
            }
            return copy;
        }

        private static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            // The game's behaviours copy what Unity serializes; the engine's own components copy all their state.
            bool engineType = src.GetType().Assembly == typeof(Object).Assembly;
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
                    if (!engineType && (!serialized || f.IsInitOnly || f.IsNotSerialized))
                    {
                        continue;
                    }
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
            Behaviour b = src as Behaviour;
            if ((object)b != null)
            {
                ((Behaviour)dst).SetEnabledSilently(b.enabled);
            }
        }

        internal static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if ((object)o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array array = value as Array;
            if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
            {
                Array result = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; ++i)
                {
                    result.SetValue(Remap(array.GetValue(i), map), i);
                }
                return result;
            }
            if (value is Events.UnityEventBase)
            {
                // Here a UnityEvent field becomes a new event with no listeners, while Unity's
                // Instantiate copies the event's persistent listeners into the clone.
                return Activator.CreateInstance(value.GetType());
            }
            // Here a dictionary is shallow-copied even for a behaviour of the game, while Unity
            // does not serialize dictionaries, so its clone keeps whatever the field's initializer
            // gives.
            if (value is IDictionary)
            {
                return Activator.CreateInstance(value.GetType(), value);
            }
            IList list = value as IList;
            if (list != null && value.GetType().IsGenericType)
            {
                IList result = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    result.Add(Remap(item, map));
                }
                return result;
            }
            // Here any other reference, such as an instance of a [Serializable] class, is shared
            // between the original and the copy, while Unity gives the clone its own deserialized
            // instance.
            return value;
        }

        #endregion
    }
}
