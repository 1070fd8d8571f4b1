using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's event hub on the scene: TriggerEvent delivers at once, QueueEvent delivers in the next
/// Update, in the order queued.
/// </summary>
public class EventManager : EventController
{
	private static EventManager _instance = null;

	public static EventManager Instance
	{
		get { return _instance; }
	}

	private readonly Queue<Action> _queue = new Queue<Action>();

	#region MonoBehaviour

	private void Awake()
	{
		_instance = this;
	}

	/// <summary>
	/// Events queued while the queue is delivered wait for the next Update.
	/// </summary>
	private void Update()
	{
		int count = _queue.Count;
		for (int i = 0; i < count; ++i)
		{
			_queue.Dequeue()();
		}
	}

	#endregion

	public void QueueEvent<T>(T e)
	{
		_queue.Enqueue(() => Deliver(e));
	}

	public void TriggerEvent<T>(T e)
	{
		Deliver(e);
	}
}
