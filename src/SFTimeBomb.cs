/*
 * Runs a pooled bomb that counts down after OnUsed, then queues one explosion event at its
 * position and returns itself to the object pool. OnUsed resets the countdown and loads damage,
 * delay, radius, force and effect names from the custom data named by BombDataKey.
 */
using UnityEngine;
using Common;


public class SFTimeBomb : ObjectPoolEntry
{
	public string BombDataKey;

	private int _kDamage;
	private float _kExplosionDelayTime;
	private float _kExplosionRadius;
	private float _kExplosionForce;
	private float _kExplosionUpwardModifier;
	private string _kExplosionSoundName;
	private string _kExplosionEffectName;
	private GameDataEditor.GDECustomData _bombData;

	private float _timeElapsed;

	
	//--------------------------------------------
	// Unity event methods
	//--------------------------------------------
	protected override void Awake ()
	{
		base.Awake();
	}

	void Update()
	{
		_timeElapsed += Time.deltaTime;
		if(_timeElapsed > _kExplosionDelayTime)
		{
			// The event is queued before the object goes back to the pool and holds its own copy
			// of the position, since Vector3 is a value type.
			SendExplosionEvent();
			ObjectPoolManager.Instance.ReturnGameObject(this.gameObject);
		}
	}

	void OnDrawGizmos()
	{
		if(_transform != null)
		{
			//--------
			// In editor
			DebugUtility.DrawCircleGizmo(_transform.position, 0.5f, _kExplosionRadius, Color.red);
		}
	}

	//--------------------------------------------
	// public methods
	//--------------------------------------------
	public override void OnUsed (Transform parent)
	{
		base.OnUsed (parent);

		_timeElapsed = 0.0f;

		// With an empty key the settings keep their previous values, or zero on a fresh instance,
		// in which case the bomb explodes on its first frame.
		if(!string.IsNullOrEmpty(BombDataKey))
		{
			_bombData = new GameDataEditor.GDECustomData(BombDataKey);
			if(_bombData != null)
			{
				_kDamage = _bombData.int_1;
				_kExplosionDelayTime = _bombData.float_1;
				_kExplosionRadius = _bombData.float_2;
				_kExplosionForce = _bombData.float_3;
				_kExplosionUpwardModifier = _bombData.float_4;
				_kExplosionSoundName = _bombData.string_1;
				_kExplosionEffectName = _bombData.string_2;
			}
		}
	}
	
	public override void OnReturnToObjectPool ()
	{
		base.OnReturnToObjectPool ();
	}

	void SendExplosionEvent()
	{
		if(_transform == null) return;
		
		EvntGameExplosion evt = EventManager.Instance.GetEvent<EvntGameExplosion>();
		if(evt == null) return;

		evt.Owner = this.gameObject;
		evt.TargetType = ETargetType.All;
		evt.Position = _transform.position;
		evt.Damage = _kDamage;
		evt.Radius = _kExplosionRadius;
		evt.ExplosionForce = _kExplosionForce;
		evt.ExplosionUpwardModifier = _kExplosionUpwardModifier;
		evt.ExplosionEffectName = _kExplosionEffectName;
		evt.ExplosionSoundName = _kExplosionSoundName;

		EventManager.Instance.QueueEvent(evt);
	}
}
