// Events raised on one GameObject's own EventController.

/// <summary>
/// An animation event of the object's animator, by its name.
/// </summary>
public class EvntInternalAnimationEvent
{
	public string EventName;
}

public class EvntInternalDead
{
}

public class EvntInternalUpdateHealth
{
	public int Health;
	public int MaxHealth;
}

public class EvntInternalReqDisappear
{
}

/// <summary>
/// A change of the vehicle's speed, from a trap.
/// </summary>
public class EvntInternalModifyVehicleSpeed
{
	public VehicleModInfo Info;
}
