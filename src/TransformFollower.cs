using UnityEngine;

/// <summary>
/// Moves its object to Target's position every frame while Target is set.
/// </summary>
public class TransformFollower : MonoBehaviour
{
	public Transform Target;

	private void LateUpdate()
	{
		if (Target != null)
		{
			transform.position = Target.position;
		}
	}
}
