/*
 * A pooled particle effect that picks a lifespan from DestroyType each time it is reused: the
 * particle system's duration, the fixed Duration field, or none for Manual.
 */
using UnityEngine;

public class ParticleController : ObjectPoolEntry
{
	public enum EDestroyType
	{
		Manual,
		OnEndPlay,
		FixedDuration
	}

	[HideInInspector]
	public EDestroyType DestroyType;

	[HideInInspector]
	public float Duration;

	private ParticleSystem _ps;

	protected override void Awake()
	{
		base.Awake();
		FindParticleSystem();
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);
		switch (DestroyType)
		{
		case EDestroyType.OnEndPlay:
			if (_ps != null)
			{
				AssignLifespan(_ps.duration);
			}
			break;
		case EDestroyType.FixedDuration:
			AssignLifespan(Duration);
			break;
		}
	}

	private void FindParticleSystem()
	{
		// Falls back to the first child system when this object has none.
		_ps = GetComponent<ParticleSystem>();
		if (_ps == null)
		{
			_ps = GetComponentInChildren<ParticleSystem>();
		}
	}
}
