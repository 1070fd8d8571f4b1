using UnityEngine;

/// <summary>
/// Editor drawings of the game's areas.
/// </summary>
public static class DebugUtility
{
	private const int _kCircleSegments = 32;

	/// <summary>
	/// A circle of the given radius around center on the ground plane, drawn height above it.
	/// </summary>
	public static void DrawCircleGizmo(Vector3 center, float height, float radius, Color color)
	{
		Gizmos.color = color;

		Vector3 from = center + new Vector3(radius, height, 0.0f);
		for (int i = 1; i <= _kCircleSegments; ++i)
		{
			float angle = i * 2.0f * Mathf.PI / _kCircleSegments;
			Vector3 to = center + new Vector3(Mathf.Cos(angle) * radius, height, Mathf.Sin(angle) * radius);
			Gizmos.DrawLine(from, to);
			from = to;
		}
	}
}
