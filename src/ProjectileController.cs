using UnityEngine;

/// <summary>
/// A pooled projectile: the shooter sets its data, owner and velocity, then OnUsed sends it flying
/// along the velocity until its data's lifetime is over and it goes back to the pool.
/// </summary>
public class ProjectileController : ObjectPoolEntry
{
	[HideInInspector]
	public GameDataEditor.GDEProjectileData PrjData;
	[HideInInspector]
	public GameObject Owner;
	[HideInInspector]
	public Vector3 Velocity;

	private void Update()
	{
		_transform.position = _transform.position + Velocity * Time.deltaTime;
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);

		AssignLifespan(PrjData.life_time);
	}
}
