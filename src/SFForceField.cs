/*
 * Runs a pooled trigger trap that shoves a player or vehicle body once, deals electric damage and
 * briefly shows an effect. OnTriggerEnter filters by layer and records the body in a victim
 * controller that Update refreshes every frame. It then applies a random velocity change and sends
 * damage. Players are damaged through the global event queue, vehicles through their own
 * EventController. OnUsed loads the damage and force ranges and clears the victims and the effect.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Common;


public class SFForceField : TrapController
{
	public GameObject ActiveEffect;

	int _kMinDamage;
	int _kMaxDamage;
	float _kShoveMinForce;
	float _kShoveMaxForce;
	string _kShoveSoundName;

	VictimController _victims;
	bool _active;


	//--------------------------------------------
	// Unity event methods
	//--------------------------------------------
	protected override void Awake()
	{
		base.Awake();

		_victims = new VictimController();
		_victims.MaintenanceDuration = 1.0f;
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
			// A body already recorded is skipped, so overlapping colliders or repeated entries do
			// not shove it again while it stays recorded.
			if(_victims.IsExistVictim(target))
			{
				// Already pushed
				return;
			}
			else
			{
				_victims.AddVictim(target);
			}
		}

		// Apply push force
		Rigidbody rb = target.GetComponent<Rigidbody>();
		if(rb == null) return;

		// The push origin is the trap position jittered within one unit horizontally and lowered
		// by 0.5 to 2 units, which tilts the shove upward. For example, with the trap at the
		// origin, an origin point of (0,-1,0) and a target point of (3,0,0), the direction is
		// about (0.95,0.32,0).
		Vector2 rc = Random.insideUnitCircle;
		Vector3 sp = _transform.position;
		sp.x += rc.x;
		sp.y -= Random.Range(0.5f, 2.0f);
		sp.z += rc.y;

		Vector3 cp = rb.ClosestPointOnBounds(_transform.position);
		Vector3 forceDir = (cp - sp).normalized;
		float forceMag = Random.Range(_kShoveMinForce, _kShoveMaxForce);
		Vector3 force = forceDir * forceMag;

		// VelocityChange ignores the body's mass, so light and heavy targets get the same speed
		// change; applying it at the bounds point can also spin them.
		rb.AddForceAtPosition(force, cp, ForceMode.VelocityChange);

		// Send damage event
		if(target.layer == playerLayer)
		{
			SendPlayerDamageEvent();
		}
		else if(target.layer == vehicleLayer)
		{
			SendDamageEvent(target);
		}


		// Activate holder effect
		if(_active)
		{
			// A new hit restarts the one-second effect window. StopActiveProcess halts every
			// coroutine on this component and clears _active, which the new coroutine's early-exit
			// check needs.
			StopActiveProcess();
		}
		StartCoroutine(ActiveEffectProcess());

		// Sound
		GameManager.Instance.PlaySound3DAtTransformAndForget(_kShoveSoundName, _transform);
	}

	public override void OnUsed (Transform parent)
	{
		base.OnUsed (parent);

		if(_trapData != null)
		{
			_kMinDamage = _trapData.int_1;
			_kMaxDamage = _trapData.int_2;
			_kShoveMinForce = _trapData.float_1;
			_kShoveMaxForce = _trapData.float_2;
			_kShoveSoundName = _trapData.string_1;
		}

		if(_victims != null)
		{
			_victims.Clear();
		}

		_active = false;

		if(ActiveEffect != null)
		{
			ActiveEffect.SetActive(false);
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
	IEnumerator ActiveEffectProcess()
	{
		if(_active) yield break;

		_active = true;
		if(ActiveEffect != null)
		{
			ActiveEffect.SetActive(true);
		}

		yield return new WaitForSeconds(1.0f);

		if(ActiveEffect != null)
		{
			ActiveEffect.SetActive(false);
		}
		_active = false;
	}

	void StopActiveProcess()
	{
		StopAllCoroutines();

		if(ActiveEffect != null)
		{
			ActiveEffect.SetActive(false);
		}
		_active = false;
	}

	void SendPlayerDamageEvent()
	{
		EvntGameTrapDamage evt = EventManager.Instance.GetEvent<EvntGameTrapDamage>();
		if(evt == null) return;

		evt.DamageType = HealthType.Damage_Electric;
		evt.Damage = GameLogicUtility.CalculateDamage(_kMinDamage, _kMaxDamage);
		
		EventManager.Instance.QueueEvent(evt);
	}

	void SendDamageEvent(GameObject target)
	{
		if(target == null) return;
		if(target.transform == null) return;
		
		EventController ec = target.GetComponent<EventController>();
		if(ec == null) return;
		
		EvntGameTrapDamage evt = ec.GetEvent<EvntGameTrapDamage>();
		if(evt == null) return;
		
		evt.DamageType = HealthType.Damage_Electric;
		evt.Damage = GameLogicUtility.CalculateDamage(_kMinDamage, _kMaxDamage);
		
		// The vehicle's own EventController delivers the damage at once with Raise, instead of the
		// global queue used for the player.
		ec.Raise(evt);
	}
}
