/*
 * A pooled citizen that wanders around its spawn point and dies in one of several scripted ways.
 * While alive and allowed to walk, Update alternates random idle pauses with walks to random
 * points inside WalkRadius. Explosion, crash, attack and death-attack events kill it.
 * PreProcessForDead disables physics, stops coroutines, raises an internal death event and plays a
 * sound. A FlyAway or Knockback coroutine may then animate the body, and PostProcessForDead queues
 * the public death event, spawns a destroy effect and returns the object to the pool.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class PeacefulCitizen : Citizen
{
	/// <summary>
	/// Parameters for the FlyAway arc. The x and z of InitialDistance are a starting horizontal
	/// push, and y is the starting phase of the height sine in degrees.
	/// </summary>
	private struct FlyAwayInfo
	{
		public bool RandomDirection;

		public bool LookBasePosition;

		public Vector3 BasePosition;

		public Vector3 Direction;

		public Vector3 InitialDistance;

		public float Duration;

		public float MinAmplitude;

		public float MaxAmplitude;

		public float MinVelocity;

		public float MaxVelocity;

		public float MaxSinAngleInDegree;
	}

	/// <summary>
	/// Parameters for the Knockback slide. MinOffset and MaxOffset bound a random shift added to
	/// the direction's x only.
	/// </summary>
	private struct KnockbackInfo
	{
		public Vector3 BasePosition;

		public Vector3 Direction;

		public bool LookBasePosition;

		public float MinDistance;

		public float MaxDistance;

		public float MinOffset;

		public float MaxOffset;

		public float Duration;
	}

	public float WalkRadius = 5f;

	public bool Hostile;

	public bool CanWalk;

	public string DestroySound;

	private Rigidbody _rb;

	private Collider _collider;

	private Animator _animator;

	private GameObject _killer;

	/// <summary>
	/// Centre of the wander circle, captured each time the object is taken from the pool.
	/// </summary>
	private Vector3 _initialPosition;

	private Vector3 _moveDestination;

	private bool _idle;

	private float _idleDuration;

	private float _idleTimeElapsed;

	protected override void Awake()
	{
		base.Awake();
		_rb = GetComponent<Rigidbody>();
		_collider = GetComponent<Collider>();
		_animator = GetComponentInChildren<Animator>();
	}

	protected override void Update()
	{
		base.Update();
		// Checked after base.Update, so the base class still runs for dead or stationary citizens.
		if (!_alive || !CanWalk || _transform == null)
		{
			return;
		}
		if (_idle)
		{
			_idleTimeElapsed += Time.deltaTime;
			if (_idleTimeElapsed > _idleDuration)
			{
				_idle = false;
				_idleTimeElapsed = 0f;
				// The destination is a random point in a horizontal disc of WalkRadius around the
				// spawn point, kept at the spawn height.
				Vector2 insideUnitCircle = Random.insideUnitCircle;
				_moveDestination.x = _initialPosition.x + insideUnitCircle.x * WalkRadius;
				_moveDestination.y = _initialPosition.y;
				_moveDestination.z = _initialPosition.z + insideUnitCircle.y * WalkRadius;
				if (_animator != null)
				{
					_animator.SetBool("Walk", true);
				}
			}
			return;
		}
		// Walks at 2 units per second and turns at 60 degrees per second.
		float maxDistanceDelta = 2f * Time.deltaTime;
		float maxDegreesDelta = 60f * Time.deltaTime;
		_transform.position = Vector3.MoveTowards(_transform.position, _moveDestination, maxDistanceDelta);
		Vector3 forward = _moveDestination - _transform.position;
		// LookRotation is skipped at the destination itself, where the direction is zero.
		if (!forward.Equals(Vector3.zero))
		{
			Quaternion lookRotation = Quaternion.LookRotation(forward);
			_transform.rotation = Quaternion.RotateTowards(_transform.rotation, lookRotation, maxDegreesDelta);
		}
		float sqrMagnitude = (_transform.position - _moveDestination).sqrMagnitude;
		// 0.25 is a squared distance, so arriving within 0.5 units starts a new idle of 3 to 10
		// seconds.
		if (sqrMagnitude < 0.25f)
		{
			_idle = true;
			_idleDuration = Random.Range(3f, 10f);
			if (_animator != null)
			{
				_animator.SetBool("Walk", false);
			}
		}
	}

	private void OnDrawGizmos()
	{
		if (CanWalk)
		{
			if (_transform != null)
			{
				DebugUtility.DrawCircleGizmo(_initialPosition, 0.5f, WalkRadius, Color.yellow);
			}
			else
			{
				DebugUtility.DrawCircleGizmo(transform.position, 0.5f, WalkRadius, Color.yellow);
			}
		}
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);
		_killer = null;
		if (_animator != null)
		{
			_animator.Play("Idle", 0, 0f);
		}
		// Wandering centres on wherever the pool placed the object. It starts idle, so it pauses
		// before its first walk.
		_initialPosition = _transform.position;
		_idle = true;
		_idleDuration = Random.Range(3f, 10f);
		_idleTimeElapsed = 0f;
		if (_rb != null)
		{
			// Physics are restored here because death turns off collision detection and the
			// collider.
			_rb.isKinematic = true;
			_rb.detectCollisions = true;
		}
		if (_collider != null)
		{
			_collider.enabled = true;
		}
	}

	public override void OnReturnToObjectPool()
	{
		base.OnReturnToObjectPool();
		_rb.isKinematic = true;
		_rb.detectCollisions = true;
		_collider.enabled = true;
	}

	public override Common.ECitizenType GetCitizenType()
	{
		return Hostile ? Common.ECitizenType.Hostile : Common.ECitizenType.Peaceful;
	}

	protected override void ProcessHealth(int variation, GameObject hit_object)
	{
		base.ProcessHealth(variation, hit_object);
		// Death by damage goes straight to the public event and the pool return, with no
		// PreProcessForDead call and no animation.
		if (!_alive)
		{
			_killer = hit_object;
			PostProcessForDead();
		}
	}

	private void PreProcessForDead()
	{
		// All three components must exist, or nothing here runs, including setting _alive.
		if (_transform != null && _rb != null && _collider != null)
		{
			_alive = false;
			_rb.isKinematic = true;
			_rb.detectCollisions = false;
			_collider.enabled = false;
			// Ends any running FlyAway or Knockback before the caller starts a new death sequence.
			StopAllCoroutines();
			SendDeadEventInternal();
			if (!string.IsNullOrEmpty(DestroySound))
			{
				MasterAudio.PlaySound3DAtTransformAndForget(DestroySound, _transform, 1f);
			}
		}
	}

	private void PostProcessForDead()
	{
		if (!_alive)
		{
			SendDeadEvent(_killer);
			GameManager.Instance.CreateEffect(_transform.position, "Citizen_Destroy_01");
			ObjectPoolManager.Instance.ReturnGameObject(gameObject);
		}
	}

	private System.Collections.IEnumerator FlyAway(FlyAwayInfo info)
	{
		if (info.LookBasePosition)
		{
			_transform.LookAt(info.BasePosition);
		}
		Vector3 direction = info.Direction.normalized;
		if (info.RandomDirection)
		{
			float angle = Random.Range(0f, 360f) * Mathf.Deg2Rad;
			direction.x = Mathf.Cos(angle);
			direction.y = 0f;
			direction.z = Mathf.Sin(angle);
		}
		Vector3 position = _transform.position;
		// The body jumps by this horizontal offset on the first frame of the flight.
		position.x += direction.x * info.InitialDistance.x;
		position.z += direction.z * info.InitialDistance.z;
		float initialY = position.y;
		float velocity = Random.Range(info.MinVelocity, info.MaxVelocity);
		float amplitude = Random.Range(info.MinAmplitude, info.MaxAmplitude);
		float timer = 0f;
		float ratio = 0f;
		while (ratio < 1f)
		{
			timer += Time.deltaTime;
			ratio = timer / info.Duration;
			// Height follows a sine that starts at InitialDistance.y degrees and runs
			// MaxSinAngleInDegree further. For an explosion that is 10 to 105 degrees, scaled by
			// an amplitude of 5 to 7, so the body rises, passes the peak and dips slightly.
			float height = Mathf.Sin((info.MaxSinAngleInDegree * ratio + info.InitialDistance.y) * Mathf.Deg2Rad);
			height = height * amplitude + initialY;
			// Horizontal speed is a constant random velocity in units per second, separate from
			// the height curve.
			position.x += direction.x * Time.deltaTime * velocity;
			position.y = height;
			position.z += direction.z * Time.deltaTime * velocity;
			_transform.position = position;
			yield return null;
		}
		PostProcessForDead();
	}

	private System.Collections.IEnumerator Knockback(KnockbackInfo info)
	{
		if (info.LookBasePosition)
		{
			_transform.LookAt(info.BasePosition);
		}
		Vector3 begin = _transform.position;
		Vector3 current = _transform.position;
		Vector3 direction = info.Direction.normalized;
		// The offset is added after normalizing, so both the slide direction and its length vary
		// slightly.
		direction.x += Random.Range(info.MinOffset, info.MaxOffset);
		float distance = Random.Range(info.MinDistance, info.MaxDistance);
		float timer = 0f;
		float timeRatio = 0f;
		while (timeRatio < 1f)
		{
			timer += Time.deltaTime;
			timeRatio = timer / info.Duration;
			// The log curve eases out. At timeRatio 0 it gives about 0.035 and at 1 about 0.85, so
			// most of the slide happens early and it ends near 85 percent of the chosen distance.
			float dratio = Mathf.Log10(timeRatio * 6f + 1.085f);
			current.x = begin.x + direction.x * distance * dratio;
			current.z = begin.z + direction.z * distance * dratio;
			_transform.position = current;
			yield return null;
		}
		// The body rests for a quarter second before removal.
		yield return new WaitForSeconds(0.25f);
		if (!_alive)
		{
			PostProcessForDead();
		}
	}

	protected override void SendDeadEvent(GameObject killer)
	{
		// The event object comes from the EventManager and is queued, not dispatched here. If none
		// is returned, no event is sent.
		EvntCitizenDead evt = EventManager.Instance.GetEvent<EvntCitizenDead>();
		if (evt != null)
		{
			evt.Type = GetCitizenType();
			evt.SubTypeID = SubTypeID;
			evt.Identifier = Identifier;
			evt.Killer = killer;
			evt.Location = _transform.position;
			evt.Reward = Reward;
			evt.CrimeScore = CrimeScore;
			EventManager.Instance.QueueEvent(evt);
		}
	}

	private void SendDeadEventInternal()
	{
		// Unlike the public death event, this one goes to the object's own _ec and is raised
		// directly.
		if (_ec != null)
		{
			EvntInternalDead evt = _ec.GetEvent<EvntInternalDead>();
			if (evt != null)
			{
				_ec.Raise(evt);
			}
		}
	}

	protected override void OnEvent(EvntGameExplosion e)
	{
		// Only living citizens inside the explosion radius react.
		if (!_alive || _transform == null || !MathUtility.IsInsideCircle(_transform.position, e.Position, e.Radius))
		{
			return;
		}
		_killer = e.Owner;
		PreProcessForDead();
		_animator.SetTrigger("Fly Away Die");
		_animator.SetInteger("Action Number", Random.Range(0, 3));
		FlyAwayInfo info = default(FlyAwayInfo);
		info.RandomDirection = false;
		info.LookBasePosition = false;
		info.BasePosition = e.Position;
		// The flight points away from the blast centre.
		info.Direction = _transform.position - e.Position;
		info.InitialDistance = new Vector3(0.3f, 10f, 0.3f);
		info.Duration = 0.5f;
		info.MinAmplitude = 5f;
		info.MaxAmplitude = 7f;
		info.MaxSinAngleInDegree = 95f;
		info.MinVelocity = 10f;
		info.MaxVelocity = 15f;
		StartCoroutine(FlyAway(info));
	}

	protected override void OnEvent(EvntGameDeathAttack e)
	{
		_killer = e.Owner;
		// Marked dead first, so PostProcessForDead still finishes the death even when
		// PreProcessForDead skips its work.
		_alive = false;
		if (_transform != null)
		{
			GameManager.Instance.CreateEffect(_transform.position, e.DeathEffectName);
		}
		PreProcessForDead();
		PostProcessForDead();
	}

	protected override void OnEvent(EvntPlayerAttack e)
	{
		if (e.Target != null && e.Target.Equals(gameObject) && _alive)
		{
			if (e.HitEffectName.Length > 0)
			{
				// The hit effect spawns 2 units above the citizen.
				Vector3 position = _transform.position;
				position.y += 2f;
				GameManager.Instance.CreateEffect(position, e.HitEffectName);
			}
			_killer = GameManager.Instance.PlayerVehicle;
			_alive = false;
			KnockbackInfo info = default(KnockbackInfo);
			info.BasePosition = e.BasePosition;
			info.Direction = e.AttackDirection;
			info.LookBasePosition = false;
			if (!_alive)
			{
				PreProcessForDead();
				_animator.SetTrigger("Knockback Die");
				_animator.SetInteger("Action Number", Random.Range(0, 4));
				info.MinDistance = 3f;
				info.MaxDistance = 4f;
				info.MinOffset = -0.01f;
				info.MaxOffset = 0.01f;
				info.Duration = 0.3f;
			}
			else
			{
				float dot = Vector3.Dot(e.AttackDirection.normalized, _transform.forward);
				int actionNumber = 0;
				if (dot < -0.7071f)
				{
					actionNumber = 2;
				}
				else if (dot < 0f)
				{
					actionNumber = 0;
				}
				else if (dot < 0.7071f)
				{
					actionNumber = 1;
				}
				else
				{
					actionNumber = 3;
				}
				_animator.SetTrigger("Knockback Damaged");
				_animator.SetInteger("Action Number", actionNumber);
				info.MinDistance = 1f;
				info.MaxDistance = 1.5f;
				info.MinOffset = -0.01f;
				info.MaxOffset = 0.01f;
				info.Duration = 0.2f;
			}
			StopCoroutine("Knockback");
			StartCoroutine("Knockback", info);
		}
	}

	protected override void OnEvent(EvntVehicleCrash e)
	{
		if (e.Vehicle == null || e.Target == null || !e.Target.Equals(gameObject) || !_alive)
		{
			return;
		}
		_killer = e.Vehicle;
		PreProcessForDead();
		// Below speed 80 the citizen is knocked back along the line from the vehicle. At 80 or
		// more it flies off in a random horizontal direction.
		if (e.Speed < 80f)
		{
			_animator.SetTrigger("Knockback Die");
			_animator.SetInteger("Action Number", Random.Range(0, 4));
			KnockbackInfo info = default(KnockbackInfo);
			info.BasePosition = e.Vehicle.transform.position;
			info.Direction = _transform.position - e.Vehicle.transform.position;
			info.LookBasePosition = true;
			info.MinDistance = 5f;
			info.MaxDistance = 7f;
			info.MinOffset = -0.3f;
			info.MaxOffset = 0.3f;
			info.Duration = 0.5f;
			StartCoroutine(Knockback(info));
			Vector3 position = _transform.position;
			position.y += 2f;
			GameManager.Instance.CreateEffect(position, "Hit_Closed_01");
			return;
		}
		_animator.SetTrigger("Fly Away Die");
		_animator.SetInteger("Action Number", Random.Range(0, 3));
		FlyAwayInfo flyAwayInfo = default(FlyAwayInfo);
		flyAwayInfo.RandomDirection = true;
		flyAwayInfo.LookBasePosition = true;
		flyAwayInfo.BasePosition = e.Vehicle.transform.position;
		flyAwayInfo.InitialDistance = new Vector3(1.5f, 10f, 1.5f);
		flyAwayInfo.Duration = 0.5f;
		flyAwayInfo.MinAmplitude = 6f;
		flyAwayInfo.MaxAmplitude = 9f;
		flyAwayInfo.MaxSinAngleInDegree = 120f;
		flyAwayInfo.MinVelocity = 7f;
		flyAwayInfo.MaxVelocity = 10f;
		StartCoroutine(FlyAway(flyAwayInfo));
	}
}
