/*
 * A pooled reward pickup that scatters outward in an arc and then homes in on the player vehicle.
 * OnUsed randomizes the arc and offsets the start. Update runs the Splatter phase until the arc is
 * nearly done, then the Absorb phase. Within 4 units of the vehicle, the object queues a money
 * event carrying Type and Reward and returns itself to the pool.
 */
using UnityEngine;

public class RewardSplatter : ObjectPoolEntry
{
	private enum PhaseType
	{
		Splatter,
		Absorb
	}

	public Common.MoneyType Type;

	public int Reward;

	private readonly float _kMinSplatterDuration = 0.8f;

	private readonly float _kMaxSplatterDuration = 1.3f;

	private readonly float _kMinSplatterHeight = 5f;

	private readonly float _kMaxSplatterHeight = 8f;

	private readonly float _kMinSplatterDistance = 3.5f;

	private readonly float _kMaxSplatterDistance = 7.5f;

	private float _initialHeight;

	private float _splatterDuration;

	private float _splatterDistance;

	private Vector3 _splatterDirection;

	private float _splatterHeight;

	private Vector3 _splatterRotation;

	private float _splatterAngle;

	private PhaseType _phase;

	private float _splatterTimer;

	private float _acceleration;

	private void Update()
	{
		switch (_phase)
		{
		case PhaseType.Splatter:
			UpdateForSplatter();
			break;
		case PhaseType.Absorb:
			UpdateForAbsorb();
			CheckDestruction();
			break;
		}
		// Spins around a random axis at 120 degrees per second in both phases.
		_transform.RotateAround(_transform.position, _splatterRotation, Time.deltaTime * 120f);
	}

	private void UpdateForSplatter()
	{
		if (_transform != null)
		{
			_splatterTimer += Time.deltaTime;
			// ratio can go past 1; clamping keeps the arc at its start height instead of dipping
			// below it.
			float ratio = _splatterTimer / _splatterDuration;
			float angle = Mathf.Clamp01(ratio) * 180f;
			Vector3 position = _transform.position;
			// Horizontal speed is _splatterDistance units per second. With a duration of 1.0 and a
			// distance of 5, about 4.75 units are covered before the switch at 0.95.
			position += _splatterDirection * (Time.deltaTime * _splatterDistance);
			position.y = _initialHeight + Mathf.Sin(angle * Mathf.Deg2Rad) * _splatterHeight;
			_transform.position = position;
			if (ratio > 0.95f)
			{
				_phase = PhaseType.Absorb;
			}
		}
	}

	private void UpdateForAbsorb()
	{
		Vector3 vehiclePosition = GameManager.Instance.GetVehiclePosition();
		// Speed is 20 units per second plus a term that grows by 80 each second, so after 0.5
		// seconds of absorbing it moves about 60 units per second.
		_acceleration += 80f * Time.deltaTime;
		float distance = 20f * Time.deltaTime;
		distance += _acceleration * Time.deltaTime;
		Vector3 direction = (vehiclePosition - _transform.position).normalized;
		_transform.position += direction * distance;
	}

	private void CheckDestruction()
	{
		Vector3 vehiclePosition = GameManager.Instance.GetVehiclePosition();
		float sqrMagnitude = (vehiclePosition - _transform.position).sqrMagnitude;
		// A squared distance of 16 means a pickup radius of 4 units.
		if (sqrMagnitude < 16f)
		{
			SendLikeObtainEvent();
			ObjectPoolManager.Instance.ReturnGameObject(gameObject);
		}
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);
		_phase = PhaseType.Splatter;
		_splatterTimer = 0f;
		_acceleration = 0f;
		// The arc's baseline sits 0.5 to 3 units above the spawn point, and the first Splatter
		// frame moves y onto the arc.
		_initialHeight = _transform.position.y + Random.Range(0.5f, 3f);
		_splatterDuration = Random.Range(_kMinSplatterDuration, _kMaxSplatterDuration);
		_splatterDistance = Random.Range(_kMinSplatterDistance, _kMaxSplatterDistance);
		_splatterHeight = Random.Range(_kMinSplatterHeight, _kMaxSplatterHeight);
		_splatterRotation = Random.insideUnitSphere;
		_splatterAngle = Random.Range(0f, 360f);
		// Turns the spawn forward vector by a random yaw, then shifts the start 1.5 to 5.5 units
		// along it.
		_splatterDirection = Quaternion.AngleAxis(_splatterAngle, Vector3.up) * _transform.forward;
		_transform.position += _splatterDirection * Random.Range(1.5f, 5.5f);
	}

	private void SendLikeObtainEvent()
	{
		EvntGameObtainMoneyParticle evt = EventManager.Instance.GetEvent<EvntGameObtainMoneyParticle>();
		if (evt != null)
		{
			evt.Type = Type;
			evt.Amount = Reward;
			EventManager.Instance.QueueEvent(evt);
		}
	}
}
