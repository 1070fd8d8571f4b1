using UnityEngine;

/// <summary>
/// A vehicle of the game: its data key and its health.
/// </summary>
public class VehicleController : MonoBehaviour
{
	public string DataKey;
	public int MaxHealth = 100;
}
