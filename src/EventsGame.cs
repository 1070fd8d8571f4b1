/*
 * Plain event payloads with no logic of their own; each class is one event type, and a listener
 * registers by that class. EventController hands out reused instances, so a reused event keeps the
 * field values from its last delivery until the sender sets them again.
 */
using Common;
using UnityEngine;

// Events of the game's flow and of the in-game world, delivered through the EventManager (and, for
// some, a target's own EventController).

public class EvntGameInitialLoading
{
	public enum PhaseType
	{
		Start,
		Done,
	}

	public PhaseType Phase;
}

public class EvntGameStartProcess
{
	/// <summary>
	/// CoreManager.StartGame sends these in order, choosing the player's vehicle between Start and
	/// Ready.
	/// </summary>
	public enum PhaseType
	{
		Start,
		Ready,
		Done,
	}

	public PhaseType Phase;
}

public class EvntGameInGameReadyProcess
{
	public enum PhaseType
	{
		Start,
		End,
	}

	public PhaseType Phase;
}

public class EvntGameReturnToLobbyProcess
{
	public enum PhaseType
	{
		/// <summary>
		/// Sent in this order by CoreManager.ReturnToLobby; the vehicle is removed between PreOut
		/// and Out.
		/// </summary>
		PreOut,
		Out,
		Done,
	}

	public PhaseType Phase;
}

public class EvntGameRevivalProcess
{
	public enum PhaseType
	{
		Start,
		End,
		/// <summary>
		/// Queued by CoreManager once a rewarded revival ad has finished.
		/// </summary>
		Check_Success,
	}

	public PhaseType Phase;
}

public class EvntGameOver
{
}

public class EvntGameEndRedeemProcess
{
}

public class EvntGameSelectVehicle
{
	public GameObject Vehicle;
}

public class EvntGameObtainMoneyParticle
{
	/// <summary>
	/// CoreManager counts Star as stars and any other type as likes.
	/// </summary>
	public MoneyType Type;
	public int Amount;
}

public class EvntGameExplosion
{
	public GameObject Owner;
	public Vector3 Position;
	public float Radius;
	public int Damage;
	public float ExplosionForce;
	public float ExplosionUpwardModifier;
	public string ExplosionEffectName;
	public string ExplosionSoundName;
	public ETargetType TargetType;
}

public class EvntGameTrapDamage
{
	public int Damage;
	public HealthType DamageType;
}

public class EvntGameDeathAttack
{
	public GameObject Owner;
	public string DeathEffectName;
}

public class EvntVehicleCrash
{
	public GameObject Vehicle;
	public GameObject Target;
	public float Speed;
	public Vector3 RelativeVelocity;
}

public class EvntCitizenDead
{
	public ECitizenType Type;
	public int Identifier;
	public int SubTypeID;
	public int Reward;
	public int CrimeScore;
	public GameObject Killer;
	public Vector3 Location;
}

public class EvntHostileCitizenDisappear
{
	public int Identifier;
}
