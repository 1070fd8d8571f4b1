using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools the prefabs that the scene gives it, keyed by prefab name (the ObjectPool keys without the
/// "op_" prefix).
/// </summary>
public class ObjectPoolManager : MonoBehaviour
{
	private static ObjectPoolManager _instance = null;

	public static ObjectPoolManager Instance
	{
		get { return _instance; }
	}

	public List<GameObject> Prefabs = new List<GameObject>();

	private readonly Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();
	private readonly Dictionary<string, Stack<GameObject>> _freeObjects = new Dictionary<string, Stack<GameObject>>();
	private readonly Dictionary<GameObject, string> _usedObjects = new Dictionary<GameObject, string>();

	private void Awake()
	{
		_instance = this;

		foreach (GameObject prefab in Prefabs)
		{
			if (prefab != null)
			{
				_prefabs[prefab.name] = prefab;
			}
		}
	}

	/// <summary>
	/// A free, inactive instance whose Awake has run; null for an unknown name.
	/// </summary>
	public GameObject GetGameObject(string name)
	{
		GameObject prefab;
		if (!_prefabs.TryGetValue(name, out prefab))
		{
			return null;
		}

		GameObject obj = null;
		Stack<GameObject> free;
		if (_freeObjects.TryGetValue(name, out free))
		{
			while (free.Count > 0 && obj == null)
			{
				obj = free.Pop();
			}
		}

		if (obj == null)
		{
			obj = Instantiate(prefab);
			obj.name = name;
			obj.SetActive(false);
			obj.transform.SetParent(transform, false);
		}

		_usedObjects.Add(obj, name);
		return obj;
	}

	/// <summary>
	/// Gives an instance back; returning one that is not in use does nothing.
	/// </summary>
	public void ReturnGameObject(GameObject obj)
	{
		string name;
		if (obj == null || !_usedObjects.TryGetValue(obj, out name))
		{
			return;
		}
		_usedObjects.Remove(obj);

		ObjectPoolEntry entry = obj.GetComponent<ObjectPoolEntry>();
		if (entry != null)
		{
			entry.OnReturnToObjectPool();
		}

		obj.SetActive(false);
		obj.transform.SetParent(transform, false);

		Stack<GameObject> free;
		if (!_freeObjects.TryGetValue(name, out free))
		{
			free = new Stack<GameObject>();
			_freeObjects.Add(name, free);
		}
		free.Push(obj);
	}
}
