using UnityEngine;

/// <summary>
/// Geometry that several scripts share.
/// </summary>
public static class MathUtility
{
	/// <summary>
	/// Whether position lies within radius of center on the ground plane; heights are ignored.
	/// </summary>
	public static bool IsInsideCircle(Vector3 position, Vector3 center, float radius)
	{
		float x = position.x - center.x;
		float z = position.z - center.z;
		return (x * x + z * z) <= radius * radius;
	}

	/// <summary>
	/// Where the player's vehicle will be after the given seconds at its present velocity; a direction
	/// of 1 looks ahead, -1 behind. The vehicle's position when it has no rigidbody.
	/// </summary>
	public static Vector3 CalculateForwardLocationOfPlayer(int direction, float seconds)
	{
		Vector3 position = GameManager.Instance.GetVehiclePosition();
		GameObject vehicle = GameManager.Instance.PlayerVehicle;
		if (vehicle == null)
		{
			return position;
		}

		Rigidbody body = vehicle.GetComponent<Rigidbody>();
		if (body == null)
		{
			return position;
		}

		return position + body.velocity * (direction * seconds);
	}
}
