/*
 * Runs a pooled turret trap that fires a pooled projectile from every child of its "Fire Hole"
 * object at fixed or random intervals, optionally spinning between volleys. Update does nothing
 * until CheckActiveState reports the tower active; that check re-tests the activation area about
 * once a second. In rotating mode the tower turns around its own up axis, and each volley switches
 * it into a cooldown that halts both turning and firing. Without rotation it simply fires on its
 * timer. OnUsed loads the settings and projectile data and clears the activation and timers.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;


public class SFLaserTower : TrapController
{
	public GameObject RotationPole;

	bool _kUseRotation;
	bool _kUseRandomFireInterval;
	float _kMinFireInterval;
	float _kMaxFireInterval;
	float _kBulletVelocity;
	float _kRotationSpeed;
	float _kFireRotationCooldownTime;
	
	List<Transform> _fireHoles;
	protected GameDataEditor.GDEProjectileData _bulletData;
	
	bool _activated;
	float _activeTimer;
	
	float _fireTimer;
	float _currentFireInterval;
	
	RotationPhaseType _rotationPhase;
	float _rotationCooldownTimer;


	//--------------------------------------------
	// Unity event methods
	//--------------------------------------------
	protected override void Awake()
	{
		base.Awake();

		// Fire holders
		InitializeFireHole();
	}
	
	void Update()
	{
		// Check activation
		if(!CheckActiveState()) return;
		
		
		if(_kUseRotation)
		{
			// Process rotation phase
			switch(_rotationPhase)
			{
			case RotationPhaseType.Rotation:
				// Rotation
				if(_transform != null)
				{
					float rotationAmount = Time.deltaTime * _kRotationSpeed;
					// RotateAround takes degrees, so _kRotationSpeed is in degrees per second; the
					// fire holes sit under this transform, so their aim turns with the tower.
					_transform.RotateAround(_transform.position, _transform.up, rotationAmount);
				}

				// Update fire hole (it must same as rotation)
				UpdateFireHole();
				break;
			case RotationPhaseType.Cooldown:
				// Rotation cooldown timer
				_rotationCooldownTimer += Time.deltaTime;
				// When the cooldown passes, turning and firing resume together.
				if(_rotationCooldownTimer > _kFireRotationCooldownTime)
				{
					_rotationCooldownTimer = 0.0f;
					_rotationPhase = RotationPhaseType.Rotation;
				}
				break;
			}

		}
		else
		{
			// Update fire hole (it must same as rotation)
			UpdateFireHole();
		}
	}


	public override void OnUsed (Transform parent)
	{
		base.OnUsed (parent);

		if(_trapData != null)
		{
			_kUseRotation = _trapData.bool_1;
			_kUseRandomFireInterval = _trapData.bool_2;
			_kMinFireInterval = _trapData.float_1;
			_kMaxFireInterval = _trapData.float_2;
			_kBulletVelocity = _trapData.float_3;
			_kRotationSpeed = _trapData.float_4;
			_kFireRotationCooldownTime = _trapData.float_5;
			_bulletData = new GameDataEditor.GDEProjectileData(_trapData.string_1);
		}

		// Activation is cleared on reuse, so the tower stays silent until the first area check,
		// just over one second later.
		_activated = false;
		_activeTimer = 0.0f;
		
		_rotationCooldownTimer = 0.0f;
		
		_fireTimer = 0.0f;
	}

	public override void OnReturnToObjectPool ()
	{
		base.OnReturnToObjectPool ();
	}
	
	
	//--------------------------------------------
	// Private methods
	//--------------------------------------------
	void InitializeFireHole()
	{
		if(_transform == null) return;
		
		// 16 is only the starting list capacity; every child of "Fire Hole" is added, however many
		// there are.
		int numberOfFireHoles = 16;
		_fireHoles = new List<Transform>(numberOfFireHoles);
		Transform foundTransform = _transform.Find("Fire Hole");
		if(foundTransform == null) return;

		int childCount = foundTransform.childCount;
		for(int i = 0; i < childCount; i++)
		{
			Transform fireHole = foundTransform.GetChild(i);
			if(fireHole == null) continue;

			_fireHoles.Add(fireHole);
		}
	}
	
	void UpdateFireHole()
	{
		// Fire timer
		_fireTimer += Time.deltaTime;
		// A zero interval, as on a fresh instance, fires on the first timed frame, and each shot
		// then draws the next interval.
		if(_fireTimer > _currentFireInterval)
		{
			_fireTimer = 0.0f;
			
			Shoot();
			CalculateFireInterval();

			// Set a flag for rotation cooldown
			if(_kUseRotation)
			{
				_rotationPhase = RotationPhaseType.Cooldown;
				_rotationCooldownTimer = 0.0f;
			}
		}
	}

	bool CheckActiveState()
	{
		if(_transform == null) return false;
		
		_activeTimer += Time.deltaTime;
		// Polling once per second avoids running the area test every frame; between polls the last
		// result is reused.
		if(_activeTimer > 1.0f)
		{
			_activeTimer = 0.0f;
			
			_activated = GameLogicUtility.IsInsideActivationArea(_transform.position);
		}
		
		return _activated;
	}
	
	float CalculateFireInterval()
	{
		// Fire interval, if use random
		if(_kUseRandomFireInterval)
		{
			_currentFireInterval = Random.Range(_kMinFireInterval, _kMaxFireInterval);
		}
		else
		{
			// With random intervals off, the minimum interval is used as the fixed period.
			_currentFireInterval = _kMinFireInterval;
		}
		
		return _currentFireInterval;
	}
	
	void Shoot()
	{
		if(_transform == null) return;
		// Without a projectile key nothing is fired, though the fire timer still resets.
		if(_bulletData == null || string.IsNullOrEmpty(_bulletData.Key)) return;
		if(_fireHoles == null || _fireHoles.Count <= 0) return;
		
		// Instantiate bullet at each fire holder
		for(int i = 0; i < _fireHoles.Count; i++)
		{
			Transform t = _fireHoles[i];
			if(t == null) continue;
			
			GameObject obj = ObjectPoolManager.Instance.GetGameObject(_bulletData.prefab_name);
			// An empty pool stops the rest of this volley, while a missing ProjectileController
			// only skips that hole.
			if(obj == null) return;
			
			ProjectileController pc = obj.GetComponent<ProjectileController>();
			if(pc == null) continue;
			
			// Set location
			obj.transform.position = t.position;
			obj.transform.rotation = t.rotation;
			
			// Set properties
			pc.PrjData = _bulletData;
			pc.Owner = this.gameObject;
			// Bullets travel along each hole's forward axis at the configured speed.
			pc.Velocity = t.forward * _kBulletVelocity;
			
			// OnUsed()
			pc.OnUsed(GameManager.Instance.ParentProjectiles);
		}
	}
	

	// Enumeration
	enum RotationPhaseType
	{
		Rotation,
		Cooldown
	}

}
