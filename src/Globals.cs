/// <summary>
/// The game's fixed numbers.
/// </summary>
public static class Globals
{
	// Games it takes to fill the delivery gauge.
	public static int MaxDeliveryProgress = 5;
}
