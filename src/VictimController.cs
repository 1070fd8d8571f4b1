using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Remembers who was hit, each for MaintenanceDuration seconds, so that one body touching several
/// times (or with several colliders) is taken once in that time.
/// </summary>
public class VictimController
{
	public float MaintenanceDuration = 0.0f;

	// Seconds each victim has been kept.
	private readonly Dictionary<GameObject, float> _victims = new Dictionary<GameObject, float>();

	/// <summary>
	/// Called once a frame: forgets the victims kept longer than MaintenanceDuration.
	/// </summary>
	public void UpdateVictims()
	{
		foreach (GameObject victim in new List<GameObject>(_victims.Keys))
		{
			float elapsed = _victims[victim] + Time.deltaTime;
			if (elapsed > MaintenanceDuration)
			{
				_victims.Remove(victim);
			}
			else
			{
				_victims[victim] = elapsed;
			}
		}
	}

	public void Clear()
	{
		_victims.Clear();
	}

	public bool IsExistVictim(GameObject victim)
	{
		return _victims.ContainsKey(victim);
	}

	public void AddVictim(GameObject victim)
	{
		_victims[victim] = 0.0f;
	}
}
