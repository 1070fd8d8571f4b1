using Common;
using UnityEngine;

/// <summary>
/// Base of the pooled citizens, peaceful and police: health, what its death is worth, and the
/// handlers of attacks, explosions, crashes and death attacks, which listen only while it is in use.
/// </summary>
public class Citizen : ObjectPoolEntry
{
	// Set on the prefab.
	public int MaxHealth = 100;
	public int SubTypeID = 0;
	public int Reward = 0;
	public int CrimeScore = 0;

	protected bool _alive = false;

	private static int _lastIdentifier = 0;
	private int _identifier = 0;
	private int _health = 0;

	// Damage texts start above the citizen and fly up at these speeds.
	private readonly string _kDamageTextName = "Damage_Text_01";
	private readonly float _kDamageTextHeight = 3.0f;
	private readonly float _kDamageTextHorizontalSpeed = 3.0f;
	private readonly float _kDamageTextVerticalSpeed = 10.0f;

	/// <summary>
	/// A new number on every use, so a reused citizen is never taken for its previous life.
	/// </summary>
	protected int Identifier
	{
		get { return _identifier; }
	}

	protected virtual void Update()
	{
		// Each kind of citizen moves in its own way.
	}

	#region Object Pool

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);

		_identifier = ++_lastIdentifier;
		_health = MaxHealth;
		_alive = true;

		EventManager.Instance.AddListener<EvntPlayerAttack>(OnEvent);
		EventManager.Instance.AddListener<EvntGameExplosion>(OnEvent);
		if (_ec != null)
		{
			_ec.AddListener<EvntVehicleCrash>(OnEvent);
			_ec.AddListener<EvntGameDeathAttack>(OnEvent);
		}
	}

	public override void OnReturnToObjectPool()
	{
		base.OnReturnToObjectPool();

		EventManager.Instance.RemoveListener<EvntPlayerAttack>(OnEvent);
		EventManager.Instance.RemoveListener<EvntGameExplosion>(OnEvent);
		if (_ec != null)
		{
			_ec.RemoveListener<EvntVehicleCrash>(OnEvent);
			_ec.RemoveListener<EvntGameDeathAttack>(OnEvent);
		}
	}

	#endregion

	#region Citizen

	public virtual ECitizenType GetCitizenType()
	{
		return ECitizenType.Peaceful;
	}

	/// <summary>
	/// Changes health within 0..MaxHealth and shows it; at zero the citizen is dead and says so, once.
	/// </summary>
	protected virtual void ProcessHealth(int variation, GameObject hit_object)
	{
		if (!_alive)
		{
			return;
		}

		_health = Mathf.Clamp(_health + variation, 0, MaxHealth);

		if (_ec != null)
		{
			EvntInternalUpdateHealth e = _ec.GetEvent<EvntInternalUpdateHealth>();
			if (e != null)
			{
				e.Health = _health;
				e.MaxHealth = MaxHealth;
				_ec.Raise(e);
			}
		}

		if (_health > 0)
		{
			return;
		}

		_alive = false;

		if (_ec != null)
		{
			EvntInternalDead e = _ec.GetEvent<EvntInternalDead>();
			if (e != null)
			{
				_ec.Raise(e);
			}
		}

		SendDeadEvent(hit_object);
	}

	protected virtual void SendDeadEvent(GameObject killer)
	{
		EvntCitizenDead e = EventManager.Instance.GetEvent<EvntCitizenDead>();
		if (e != null)
		{
			e.Type = GetCitizenType();
			e.SubTypeID = SubTypeID;
			e.Identifier = Identifier;
			e.Killer = killer;
			e.Location = _transform.position;
			e.Reward = Reward;
			e.CrimeScore = CrimeScore;
			EventManager.Instance.QueueEvent(e);
		}
	}

	/// <summary>
	/// A pooled damage text above the citizen, flying away from the player's vehicle.
	/// </summary>
	protected void CreateDamageText(HealthType type, int damage)
	{
		GameObject obj = ObjectPoolManager.Instance.GetGameObject(_kDamageTextName);
		if (obj == null)
		{
			return;
		}

		DamageText text = obj.GetComponent<DamageText>();
		Vector3 direction = _transform.position - GameManager.Instance.GetVehiclePosition();
		direction.y = 0.0f;

		obj.transform.position = _transform.position + Vector3.up * _kDamageTextHeight;
		text.DamageType = type;
		text.Damage = damage;
		text.Direction = direction;
		text.HorizontalSpeed = _kDamageTextHorizontalSpeed;
		text.VerticalSpeed = _kDamageTextVerticalSpeed;
		text.OnUsed(GameManager.Instance.ParentEffects);
	}

	/// <summary>
	/// Passes the explosion on to the citizen's own EventController, for the parts of it that react
	/// to being hit (the stun).
	/// </summary>
	protected void SendExplosionEvent(EvntGameExplosion e)
	{
		if (_ec == null)
		{
			return;
		}

		EvntGameExplosion evnt = _ec.GetEvent<EvntGameExplosion>();
		if (evnt != null)
		{
			evnt.Owner = e.Owner;
			evnt.TargetType = e.TargetType;
			evnt.Position = e.Position;
			evnt.Radius = e.Radius;
			evnt.Damage = e.Damage;
			evnt.ExplosionForce = e.ExplosionForce;
			evnt.ExplosionUpwardModifier = e.ExplosionUpwardModifier;
			evnt.ExplosionEffectName = e.ExplosionEffectName;
			evnt.ExplosionSoundName = e.ExplosionSoundName;
			_ec.Raise(evnt);
		}
	}

	#endregion

	#region Event

	// An attack reaches every citizen; the kinds of citizen check the target before coming here.
	protected virtual void OnEvent(EvntPlayerAttack e)
	{
		ProcessHealth(-e.Damage, GameManager.Instance.PlayerVehicle);
	}

	// Each kind of citizen takes explosions and crashes in its own way.
	protected virtual void OnEvent(EvntGameExplosion e)
	{
	}

	protected virtual void OnEvent(EvntVehicleCrash e)
	{
	}

	protected virtual void OnEvent(EvntGameDeathAttack e)
	{
		ProcessHealth(-MaxHealth, e.Owner);
	}

	#endregion
}
