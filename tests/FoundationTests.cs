/*
 * Checks two foundations through what they do in a scene: EventManager delivering queued events
 * one frame later in queue order, reusing an event instance only after it has been delivered, and
 * running a handler registered twice once per event; and ObjectPoolManager handing out inactive
 * objects, making a new one while another is out, and reusing a returned one while ignoring a
 * second return. Each test registers listeners that write into lists, advances frames through the
 * SceneTest base and then asserts on those lists.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The rules every job rests on: event delivery and the object pool.</summary>
public class FoundationTests : SceneTest
{
	/// <summary>
	/// Record of handler calls; xUnit builds a fresh test class instance for every test, so the
	/// list starts empty each time.
	/// </summary>
	private readonly List<string> _log = new List<string>();

	private void OnTuningShopEnter(EvntLobbyTuningShopEnter e)
	{
		_log.Add("enter");
	}

	[Fact]
	public void QueuedEventsArriveNextFrameInOrderAndAHandlerAddedTwiceRunsOnce()
	{
		// The same method is registered twice; the assertions below expect only one "enter" per
		// delivery.
		EventManager.Instance.AddListener<EvntLobbyTuningShopEnter>(OnTuningShopEnter);
		EventManager.Instance.AddListener<EvntLobbyTuningShopEnter>(OnTuningShopEnter);
		EventManager.Instance.AddListener<EvntLobbyTuningShopExit>(e => _log.Add("exit"));

		// Exit is queued before enter, so the expected order after the frame is exit then enter,
		// matching the queue rather than registration order.
		EventManager.Instance.QueueEvent(EventManager.Instance.GetEvent<EvntLobbyTuningShopExit>());
		EventManager.Instance.QueueEvent(EventManager.Instance.GetEvent<EvntLobbyTuningShopEnter>());
		// QueueEvent runs no handler by itself; delivery waits for the next frame.
		Assert.Empty(_log);

		Frames(1);
		Assert.Equal(new[] { "exit", "enter" }, _log);

		// With the only enter handler removed, a direct TriggerEvent adds nothing, so the log
		// keeps the two entries from the queued delivery, which also shows the double registration
		// ran once.
		EventManager.Instance.RemoveListener<EvntLobbyTuningShopEnter>(OnTuningShopEnter);
		EventManager.Instance.TriggerEvent(new EvntLobbyTuningShopEnter());
		Assert.Equal(2, _log.Count);
	}

	[Fact]
	public void TwoEventsOfOneTypeQueuedInOneFrameKeepTheirOwnFields()
	{
		List<int> health = new List<int>();
		EventManager.Instance.AddListener<EvntInternalUpdateHealth>(e => health.Add(e.Health));

		EvntInternalUpdateHealth first = EventManager.Instance.GetEvent<EvntInternalUpdateHealth>();
		first.Health = 10;
		EventManager.Instance.QueueEvent(first);
		EvntInternalUpdateHealth second = EventManager.Instance.GetEvent<EvntInternalUpdateHealth>();
		second.Health = 20;
		EventManager.Instance.QueueEvent(second);
		Frames(1);

		// Both events were taken before either was delivered, so GetEvent had to give two
		// instances, and each kept its own Health (10 and 20).
		Assert.NotSame(first, second);
		Assert.Equal(new[] { 10, 20 }, health);
		// Once delivered, an instance is handed out again.
		Assert.Same(second, EventManager.Instance.GetEvent<EvntInternalUpdateHealth>());
	}

	[Fact]
	public void ThePoolReusesAReturnedInstanceAndIgnoresASecondReturn()
	{
		// An unknown prefab name gives null rather than an object.
		Assert.Null(ObjectPoolManager.Instance.GetGameObject("No_Such_Prefab"));

		GameObject first = ObjectPoolManager.Instance.GetGameObject("Floating_Health_01");
		// A pooled object comes out inactive; OnUsed with a parent is what activates it and places
		// it under the 3D canvas.
		Assert.False(first.activeSelf);
		first.GetComponent<GUIFloating>().OnUsed(UIManager.Instance.RttrCanvas3D);
		Assert.True(first.activeInHierarchy);
		Assert.Same(UIManager.Instance.RttrCanvas3D, first.transform.parent);

		// While the first instance is still out, the pool gives a different one.
		GameObject other = ObjectPoolManager.Instance.GetGameObject("Floating_Health_01");
		Assert.NotSame(first, other);

		// The second return must be ignored: had it been stored twice, both GetGameObject calls
		// below would give the first instance.
		ObjectPoolManager.Instance.ReturnGameObject(first);
		ObjectPoolManager.Instance.ReturnGameObject(first);
		Assert.False(first.activeSelf);
		Assert.Same(first, ObjectPoolManager.Instance.GetGameObject("Floating_Health_01"));
		Assert.NotSame(first, ObjectPoolManager.Instance.GetGameObject("Floating_Health_01"));
	}
}
