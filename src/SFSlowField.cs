/*
 * Runs a pooled trigger trap that slows each player or vehicle body entering it by raising a timed
 * speed modification on that body's EventController. Bodies are recorded in a victim controller
 * refreshed every Update, so a recorded body is not slowed again while it stays recorded. A
 * two-second activation effect plays on entry and is not restarted by entries during it. A sound
 * plays only for the player. OnUsed loads the slow settings and clears the victims and the effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Common;


public class SFSlowField : TrapController
{
	public GameObject ActivationEffect;
	
	int _kSpeedStuckType;
	float _kSpeedStuckDuration;
	float _kSpeedStuckValue;
	string _kSlowSoundName;
	
	VictimController _victims;
	bool _activation;


	//--------------------------------------------
	// Unity event methods
	//--------------------------------------------
	protected override void Awake()
	{
		base.Awake();
		
		_victims = new VictimController();
		_victims.MaintenanceDuration = 3.0f;
	}
	
	void Update()
	{
		if(_victims != null)
		{
			_victims.UpdateVictims();
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other == null) return;
		if(other.attachedRigidbody == null) return;
		GameObject target = other.attachedRigidbody.gameObject;
		if(target == null) return;

		// Matching layer check
		int playerLayer = LayerMask.NameToLayer("Player");
		int vehicleLayer = LayerMask.NameToLayer("Vehicle");
		if(target.layer != playerLayer && target.layer != vehicleLayer)
			return;
		
		
		// Add victim
		if(_victims != null)
		{
			if(_victims.IsExistVictim(target))
			{
				// Already slowed
				return;
			}
			else
			{
				_victims.AddVictim(target);
			}
		}
		
		// Apply speed modification
		SendSpeedModificationEvent(target);
		
		// Active effect
		if(!_activation)
		{
			// Entries while the effect is running leave its two-second window unchanged instead of
			// restarting it.
			StartCoroutine(ActivationEffectProcess());
		}

		// Sound
		if(target.layer == playerLayer)
		{
			GameManager.Instance.PlaySound3DAtTransformAndForget(_kSlowSoundName, _transform);
		}
	}
	
	public override void OnUsed (Transform parent)
	{
		base.OnUsed (parent);
		
		if(_trapData != null)
		{
			_kSpeedStuckType = _trapData.int_1;
			_kSpeedStuckDuration = _trapData.float_1;
			_kSpeedStuckValue = _trapData.float_2;
			_kSlowSoundName = _trapData.string_1;
		}
		
		if(_victims != null)
		{
			_victims.Clear();
		}
		
		_activation = false;
		
		if(ActivationEffect != null)
		{
			ActivationEffect.SetActive(false);
		}
	}
	
	public override void OnReturnToObjectPool ()
	{
		base.OnReturnToObjectPool ();
		
		if(_victims != null)
		{
			_victims.Clear();
		}
	}
	
	
	//--------------------------------------------
	// Private methods
	//--------------------------------------------
	IEnumerator ActivationEffectProcess()
	{
		if(_activation) yield break;
		
		_activation = true;
		if(ActivationEffect != null)
		{
			ActivationEffect.SetActive(true);
		}
		
		yield return new WaitForSeconds(2.0f);
		
		if(ActivationEffect != null)
		{
			ActivationEffect.SetActive(false);
		}
		_activation = false;
	}
	
	void SendSpeedModificationEvent(GameObject target)
	{
		if(target == null) return;

		EventController ec = target.GetComponent<EventController>();
		if(ec == null) return;
		
		EvntInternalModifyVehicleSpeed evt = ec.GetEvent<EvntInternalModifyVehicleSpeed>();
		if(evt == null) return;
		
		// The configured type is clamped into 1..2 before the cast, so 0 becomes 1 and 5 becomes
		// 2.
		VehicleModInfo.ModificationType modType = (VehicleModInfo.ModificationType)Mathf.Clamp(_kSpeedStuckType, 1, 2);
		VehicleModInfo info = new VehicleModInfo();
		// The modification is time-based, lasting the configured duration.
		info.DisappearType = VehicleModInfo.EDisappearType.Time;
		info.Duration = _kSpeedStuckDuration;
		info.SpeedType = modType;
		info.SpeedValue = _kSpeedStuckValue;
		
		evt.Info = info;

		ec.Raise(evt);
	}
}
