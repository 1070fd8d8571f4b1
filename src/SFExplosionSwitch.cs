/*
 * Runs a pooled switch trap that, once the player touches it, waits a configured delay and then
 * spends a configured duration dropping time bombs near the player. OnTriggerEnter moves the trap
 * from Idle to ActiveDelay, and Update advances the phases with one shared timer. In the Active
 * phase it spawns a bomb from the object pool each time a randomly chosen interval passes. A list
 * of recent bomb spots keeps a new bomb from landing within ten units of one placed in the last
 * three seconds. OnUsed loads the timings and sound from the trap data and must run before the
 * trap is triggered.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;


public class SFExplosionSwitch : TrapController
{
	public GameObject ActiveEffect;

	float _kActiveDelayTime;
	float _kActiveDuration;
	float _kMinExplosionInterval;
	float _kMaxExplosionInterval;
	string _kActivateSoundName;

	Animator _animator;

	/// <summary>
	/// Recent bomb placements, each kept for its Duration and used only to reject nearby spots;
	/// cleared when the active phase ends.
	/// </summary>
	List<ExplosionInfo> _explosions;
	ActivePhase _activePhase;
	float _activeTimer;
	float _explosionInterval;
	float _explosionCreationTimer;


	//--------------------------------------------
	// Unity event methods
	//--------------------------------------------
	protected override void Awake()
	{
		base.Awake();

		_explosions = new List<ExplosionInfo>();

		if(_transform != null)
		{
			Transform foundTransform = _transform.Find("Mesh");
			if(foundTransform != null)
			{
				_animator = foundTransform.GetComponent<Animator>();
			}
		}
	}

	void Update()
	{
		if(_activePhase.Equals(ActivePhase.Idle))
			return;

		_activeTimer += Time.deltaTime;

		switch(_activePhase)
		{
		case ActivePhase.ActiveDelay:
			if(_activeTimer > _kActiveDelayTime)
			{
				// Resetting here makes the active duration count from the end of the delay, not
				// from the trigger.
				_activeTimer = 0.0f;
				_activePhase = ActivePhase.Active;
			}
			break;
		case ActivePhase.Active:
			// Ages the placement records before a new spot is picked, so expired ones no longer
			// block it.
			UpdateExplosionsInfo();

			_explosionCreationTimer += Time.deltaTime;
			// Because _explosionInterval is reset to zero on trigger, the first bomb drops on the
			// first Active frame; later gaps are drawn between the min and max intervals.
			if(_explosionCreationTimer > _explosionInterval)
			{
				_explosionCreationTimer = 0.0f;
				_explosionInterval = CalculateExplosionInterval();
				CreateExplosion();
			}

			// When the active time runs out the switch re-arms: the Reload trigger plays, the
			// effect hides and all placement records are dropped, so the next activation starts
			// with free ground.
			if(_activeTimer > _kActiveDuration)
			{
				_activeTimer = 0.0f;
				_activePhase = ActivePhase.Idle;

				if(_animator != null)
				{
					_animator.SetTrigger("Reload");
				}
				if(ActiveEffect != null)
				{
					ActiveEffect.SetActive(false);
				}
				ClearExplosionsInfo();
			}
			break;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// Touches during the delay or active phase are ignored, so an activation cannot be
		// restarted or extended.
		if(!_activePhase.Equals(ActivePhase.Idle))
			return;

		if(other == null) return;
		if(other.attachedRigidbody == null) return;
		// The rigidbody's object is tested, so any child collider of the player body counts.
		GameObject target = other.attachedRigidbody.gameObject;
		if(target == null) return;

		if(target.layer != LayerMask.NameToLayer("Player")) return;


		_activePhase = ActivePhase.ActiveDelay;
		_activeTimer = 0.0f;
		_explosionInterval = 0.0f;
		_explosionCreationTimer = 0.0f;

		if(_animator != null)
		{
			_animator.SetTrigger("Push");
		}

		if(ActiveEffect != null)
		{
			ActiveEffect.SetActive(true);
		}

		GameManager.Instance.PlaySound3DAtTransformAndForget(_kActivateSoundName, _transform);

	}

	public override void OnUsed (Transform parent)
	{
		base.OnUsed (parent);

		// A reused switch starts idle with all timers cleared.
		_activePhase = ActivePhase.Idle;
		_activeTimer = 0.0f;
		_explosionInterval = 0.0f;
		_explosionCreationTimer = 0.0f;

		if(_trapData != null)
		{
			_kActiveDelayTime = _trapData.float_1;
			_kActiveDuration = _trapData.float_2;
			_kMinExplosionInterval = _trapData.float_3;
			_kMaxExplosionInterval = _trapData.float_4;
			_kActivateSoundName = _trapData.string_1;
		}

		// Active effect
		if(ActiveEffect != null)
		{
			ActiveEffect.SetActive(false);
		}
	}

	public override void OnReturnToObjectPool ()
	{
		base.OnReturnToObjectPool ();
	}


	//--------------------------------------------
	// Private methods
	//--------------------------------------------
	void AddExplosionInfo(ExplosionInfo info)
	{
		if(_explosions != null)
		{
			_explosions.Add(info);
		}
	}

	void UpdateExplosionsInfo()
	{
		if(_explosions == null) return;
		if(_explosions.Count <= 0) return;

		// Walking backwards lets RemoveAt drop entries without skipping the one that shifts into
		// the freed index.
		for(int i = _explosions.Count-1; i >= 0; i--)
		{
			ExplosionInfo info = _explosions[i];
			info.TimeElapsed += Time.deltaTime;
			// ExplosionInfo is a struct, so the list returns a copy; writing it back is what keeps
			// the elapsed time.
			_explosions[i] = info;

			if(info.TimeElapsed > info.Duration)
			{
				_explosions.RemoveAt(i);
			}
		}
	}

	void ClearExplosionsInfo()
	{
		if(_explosions != null)
		{
			_explosions.Clear();
		}
	}

	bool CanUseExplosionLocation(Vector3 location)
	{
		if(_explosions == null) return true;

		for(int i = 0; i < _explosions.Count; i++)
		{
			ExplosionInfo info = _explosions[i];
			// Squared distance to the existing explosion
			float sqrDistance = (info.Location-location).sqrMagnitude;
			// Squared lengths avoid a square root. With SqrRadius 100, a candidate offset (6,0,8)
			// from an existing bomb gives 36+64=100, which is not less, so a spot exactly ten
			// units away is accepted.
			if(sqrDistance < info.SqrRadius)
				return false;
		}

		return true;
	}

	void CreateExplosion()
	{
		GameObject obj = ObjectPoolManager.Instance.GetGameObject("SF_TimeBomb_01");
		if(obj == null) return;
		Transform t = obj.transform;
		ObjectPoolEntry pool = obj.GetComponent<ObjectPoolEntry>();

		// Explosion spot
		Vector3 loc = CalculateExplosionLocation();

		// Transform
		if(t != null)
		{
			t.position = loc;
		}

		// OnUsed()
		if(pool != null)
		{
			pool.OnUsed(GameManager.Instance.ParentEffects);
		}

		// Add explosion info
		ExplosionInfo info = new ExplosionInfo();
		info.Location = loc;
		// Each placement blocks a ten-unit radius (10 squared is 100) for three seconds.
		info.SqrRadius = 100.0f;
		info.Duration = 3.0f;
		info.TimeElapsed = 0.0f;

		AddExplosionInfo(info);
	}

	float CalculateExplosionInterval()
	{
		return Random.Range(_kMinExplosionInterval, _kMaxExplosionInterval);
	}

	Vector3 CalculateExplosionLocation()
	{
		// Up to 30 random candidates are tried, and the first one clear of every recent bomb is
		// used.
		for(int i = 0; i < 30; i++)
		{
			// Forward distance from the player
			float pd = Random.Range(0.2f, 0.35f);
			Vector3 loc = MathUtility.CalculateForwardLocationOfPlayer(1, pd);

			// Add Random offset
			Vector2 rc = Random.insideUnitCircle;
			// The unit-circle point is stretched by a separate factor per axis, each between 7.5
			// and 15, so neither axis offset exceeds 15 units.
			loc.x += rc.x * Random.Range(7.5f, 15.0f);
			loc.z += rc.y * Random.Range(7.5f, 15.0f);

			// Final check
			if(CanUseExplosionLocation(loc))
				return loc;
		}

		// If all 30 tries are blocked, the bomb goes at the vehicle position without the spacing
		// check.
		return GameManager.Instance.GetVehiclePosition();
	}

	// Enumerations
	enum ActivePhase
	{
		Idle,
		ActiveDelay,
		Active
	}

	struct ExplosionInfo
	{
		public Vector3 Location;
		public float SqrRadius;
		public float Duration; 
		public float TimeElapsed;
	}
}
