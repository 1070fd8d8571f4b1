/// <summary>
/// The vehicle the player drives.
/// </summary>
public class PlayerVehicleController : VehicleController
{
}
