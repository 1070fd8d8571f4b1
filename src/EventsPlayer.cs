/*
 * Payload classes for the player vehicle's events, with no logic of their own; instances are
 * reused by EventController, so senders set each field.
 */
using Common;
using UnityEngine;

// Events of the player's vehicle, sent by the vehicle's code.

public class EvntPlayerAttack
{
	public GameObject Target;
	public int Damage;
	public HealthType DamageType;
	public Vector3 BasePosition;
	public Vector3 AttackDirection;
	public string HitEffectName;
}

public class EvntPlayerUpdateHealth
{
	public int Health;
	public int Max;
	public int Bonus;
}

public class EvntPlayerActivateBasicWeapon
{
	public bool Success;
	public int RemainCount;
	public float Duration;
}

public class EvntPlayerDeactivateBasicWeapon
{
}

public class EvntPlayerUpdateSkillCount
{
	public int AmmoCount;
}
