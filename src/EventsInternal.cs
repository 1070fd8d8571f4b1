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
