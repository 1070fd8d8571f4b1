using UnityEngine;

/// <summary>
/// One axle of a vehicle: its left and right wheel colliders, as the scene sets them.
/// </summary>
[System.Serializable]
public class AxleInfo
{
	public WheelCollider ColliderLeft;
	public WheelCollider ColliderRight;
}
