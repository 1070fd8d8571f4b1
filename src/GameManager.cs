using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-game scene's manager: the player's vehicle and the parents of effects and projectiles.
/// </summary>
public class GameManager : MonoBehaviour
{
	private static GameManager _instance = null;

	public static GameManager Instance
	{
		get { return _instance; }
	}

	// The player's vehicles that the scene holds, one per vehicle data key.
	public List<PlayerVehicleController> Vehicles = new List<PlayerVehicleController>();

	private GameObject _playerVehicle = null;
	private PlayerVehicleController _vehicleController = null;
	private bool _resultRequested = false;

	public GameObject PlayerVehicle
	{
		get { return _playerVehicle; }
	}

	public PlayerVehicleController VehicleController
	{
		get { return _vehicleController; }
	}

	private void Awake()
	{
		_instance = this;
	}

	#region Player Vehicle

	/// <summary>
	/// Puts the vehicle with that data key into the game, alone, and announces it.
	/// </summary>
	public void SelectPlayerVehicle(string vehicleKey)
	{
		_playerVehicle = null;
		_vehicleController = null;
		_resultRequested = false;

		foreach (PlayerVehicleController vehicle in Vehicles)
		{
			bool selected = (vehicle.DataKey == vehicleKey);
			vehicle.gameObject.SetActive(selected);
			if (selected)
			{
				_vehicleController = vehicle;
				_playerVehicle = vehicle.gameObject;
			}
		}

		if (_playerVehicle == null)
		{
			return;
		}

		EvntGameSelectVehicle e = EventManager.Instance.GetEvent<EvntGameSelectVehicle>();
		if (e != null)
		{
			e.Vehicle = _playerVehicle;
			EventManager.Instance.TriggerEvent(e);
		}
	}

	/// <summary>
	/// The player's vehicle's position; the origin while none is in the game.
	/// </summary>
	public Vector3 GetVehiclePosition()
	{
		if (_playerVehicle == null)
		{
			return Vector3.zero;
		}
		return _playerVehicle.transform.position;
	}

	#endregion

	#region Result

	/// <summary>
	/// Ends the run: queues EvntGameOver, which CoreManager handles. A run ends once; putting a
	/// vehicle into the game starts the next one.
	/// </summary>
	public void RequestShowResult()
	{
		if (_resultRequested)
		{
			return;
		}
		_resultRequested = true;

		EvntGameOver e = EventManager.Instance.GetEvent<EvntGameOver>();
		if (e != null)
		{
			EventManager.Instance.QueueEvent(e);
		}
	}

	#endregion

	#region Effects

	// Where pooled effects and projectiles are kept while in use, set on the scene.
	public Transform ParentEffects;
	public Transform ParentProjectiles;

	/// <summary>
	/// A pooled effect at that position, which goes back to the pool once its particle system has
	/// played; nothing for an unknown name.
	/// </summary>
	public void CreateEffect(Vector3 position, string name)
	{
		GameObject obj = ObjectPoolManager.Instance.GetGameObject(name);
		if (obj == null)
		{
			return;
		}

		ParticleController effect = obj.GetComponent<ParticleController>();
		obj.transform.position = position;
		// The inspector hides DestroyType, so the spawner sets it.
		effect.DestroyType = ParticleController.EDestroyType.OnEndPlay;
		effect.OnUsed(ParentEffects);
	}

	public void PlaySound3DAtTransformAndForget(string soundName, Transform t)
	{
		DarkTonic.MasterAudio.MasterAudio.PlaySound3DAtTransformAndForget(soundName, t);
	}

	#endregion
}
