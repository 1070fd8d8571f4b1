using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Events of one GameObject: listeners are kept per event type, and Raise delivers to them at once.
/// Event instances are reused: GetEvent hands out one that is not waiting for delivery.
/// </summary>
public class EventController : MonoBehaviour
{
	private readonly Dictionary<Type, List<Delegate>> _listeners = new Dictionary<Type, List<Delegate>>();
	private readonly Dictionary<Type, Stack<object>> _freeEvents = new Dictionary<Type, Stack<object>>();

	#region Listeners

	/// <summary>
	/// Adding the same handler again does nothing.
	/// </summary>
	public void AddListener<T>(Action<T> del)
	{
		List<Delegate> list;
		if (!_listeners.TryGetValue(typeof(T), out list))
		{
			list = new List<Delegate>();
			_listeners.Add(typeof(T), list);
		}

		if (!list.Contains(del))
		{
			list.Add(del);
		}
	}

	public void RemoveListener<T>(Action<T> del)
	{
		List<Delegate> list;
		if (_listeners.TryGetValue(typeof(T), out list))
		{
			list.Remove(del);
		}
	}

	#endregion

	#region Events

	/// <summary>
	/// A free instance of T; a new one when every instance handed out is still waiting for delivery.
	/// </summary>
	public T GetEvent<T>() where T : class, new()
	{
		Stack<object> free;
		if (_freeEvents.TryGetValue(typeof(T), out free) && free.Count > 0)
		{
			return (T)free.Pop();
		}
		return new T();
	}

	public void Raise<T>(T e)
	{
		Deliver(e);
	}

	/// <summary>
	/// Delivers to a copy of the listener list, so handlers may add or remove listeners, then frees
	/// the instance for the next GetEvent.
	/// </summary>
	protected void Deliver<T>(T e)
	{
		List<Delegate> list;
		if (_listeners.TryGetValue(typeof(T), out list))
		{
			foreach (Delegate del in list.ToArray())
			{
				((Action<T>)del)(e);
			}
		}

		Stack<object> free;
		if (!_freeEvents.TryGetValue(typeof(T), out free))
		{
			free = new Stack<object>();
			_freeEvents.Add(typeof(T), free);
		}
		if (!free.Contains(e))
		{
			free.Push(e);
		}
	}

	#endregion
}
