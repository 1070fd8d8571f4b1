using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the rewards a delivery brings to the studio. Awake keeps each renderer's own materials so
/// a subclass can swap them and put them back; SinkToFloor and RecoverScale start the subclass's
/// moves.
/// </summary>
public abstract class DeliveryReward : ObjectPoolEntry
{
	// Degrees a second a reward turns back to its resting rotation.
	protected const float _kRewardRecoverRotationSpeed = 360.0f;

	protected Renderer[] _renderers;
	protected List<Material[]> _originalMaterials;

	protected override void Awake()
	{
		base.Awake();

		_renderers = GetComponentsInChildren<Renderer>(true);
		_originalMaterials = new List<Material[]>();
		for (int i = 0; i < _renderers.Length; i++)
		{
			_originalMaterials.Add(_renderers[i].materials);
		}
	}

	/// <summary>
	/// Lowers the reward onto the floor.
	/// </summary>
	public void SinkToFloor()
	{
		StartCoroutine(SinkProcess());
	}

	/// <summary>
	/// Brings the reward back to its resting scale.
	/// </summary>
	public void RecoverScale()
	{
		StartCoroutine(RecoverScaleProcess());
	}

	protected abstract IEnumerator SinkProcess();

	protected abstract IEnumerator RecoverScaleProcess();
}
