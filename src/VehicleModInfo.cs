/// <summary>
/// A change of a vehicle's speed that a trap hands to the vehicle, and how long it lasts.
/// </summary>
public class VehicleModInfo
{
	public enum EDisappearType
	{
		Time,
	}

	// How SpeedValue is applied: 1 and 2 are the types the trap data gives.
	public enum ModificationType
	{
		None,
		Ratio,
		Fixed,
	}

	public EDisappearType DisappearType;
	public float Duration;
	public ModificationType SpeedType;
	public float SpeedValue;
}
