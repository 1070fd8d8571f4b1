/*
 * Points a TransformFollower at the chosen vehicle so the audio listener tracks it. The target is
 * cleared when the return-to-lobby process reaches its PreOut phase. Both handlers do nothing
 * unless the AudioListener and TransformFollower components are present.
 */
using UnityEngine;

public class PlayerAudioListener : MonoBehaviour
{
	private AudioListener _listener;

	private TransformFollower _follower;

	private void Awake()
	{
		_listener = GetComponent<AudioListener>();
		_follower = GetComponent<TransformFollower>();
	}

	private void Start()
	{
		EventManager.Instance.AddListener<EvntGameReturnToLobbyProcess>(OnEvent);
		EventManager.Instance.AddListener<EvntGameSelectVehicle>(OnEvent);
	}

	private void OnEvent(EvntGameReturnToLobbyProcess e)
	{
		if (_listener != null && _follower != null && e.Phase == EvntGameReturnToLobbyProcess.PhaseType.PreOut)
		{
			_follower.Target = null;
		}
	}

	private void OnEvent(EvntGameSelectVehicle e)
	{
		if (_listener != null && _follower != null && e.Vehicle != null)
		{
			_follower.Target = e.Vehicle.transform;
		}
	}
}
