/*
 * Drives a pooled reward item shown as studio equipment. It loads its scale, yaw, category and
 * rarity from the record named by DataKey, and plays highlight, animation and material effects for
 * preview, pick and equip. Highlight flashes in the rarity's colours from UIManager, StopHighlight
 * turns that off, and the _highlighting flag keeps Highlight and the pick flash from overlapping.
 * The sink and scale-recovery coroutines override the base reward's versions to settle the item at
 * zero height, its configured yaw and its configured scale. OnUsed must load the data before any
 * highlight call, since each one returns early without it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Common;

public class StudioEquipment : DeliveryReward
{
	[HideInInspector]
	public string DataKey;
	
	
	Animator _animator;

	HighlightingSystem.Highlighter _highlighter;
	GameDataEditor.GDEStudioEquipmentData _seqData;
	bool _highlighting;

	//--------------------------------------------
	// Unity event methods
	//--------------------------------------------
	protected override void Awake ()
	{
		base.Awake();
		
		_animator = null;
		Transform foundTransform = this.transform.Find("Mesh");
		if(foundTransform != null)
		{
			_animator = foundTransform.GetComponent<Animator>();
		}

		// The highlighter is added once per instance here and reused across pool cycles.
		_highlighter = this.gameObject.AddComponent<HighlightingSystem.Highlighter>();
	}


	//--------------------------------------------
	// Public methods
	//--------------------------------------------
	public void OnStudioPreview()
	{
		if(_animator != null)
		{
			_animator.SetTrigger("Enter");
		}

		Highlight();
	}
	
	public void OnStudioEquipped()
	{
		StartCoroutine(StudioEquippedProcess());
	}

	public void OnPicked()
	{
		StartCoroutine(StudioPickedProcess());
	}

	public void Highlight()
	{
		if(_highlighting)
			return;

		if(_highlighter == null)
			return;

		if(_seqData == null)
			return;

		// The flag is set before the rarity lookup, so it stays set even when the lookup fails,
		// until StopHighlight clears it.
		_highlighting = true;

		StudioEquipmentType seqType = GameLogicUtility.ConvertToSEQType(_seqData.category);
		Rarity rarity = GameLogicUtility.ConvertToRarity(_seqData.rarity);

		// Get rarity color
		FlashingInfo rfi;
		if(!UIManager.Instance.GetFlashingInfo(rarity, out rfi))
			return;

		Color cc1 = rfi.FlashingColor1;
		Color cc2 = rfi.FlashingColor2;
		float freq = rfi.FlashingFrequency;

		_highlighter.FlashingOn(cc1, cc2, freq);
		_highlighter.occluder = false;
		// Desks are not drawn through other objects; every other category is.
		if(seqType.Equals(StudioEquipmentType.Desk))
		{
			_highlighter.seeThrough = false;
		}
		else
		{
			_highlighter.seeThrough = true;
		}
	}

	public void StopHighlight()
	{
		if(_highlighter == null)
			return;

		if(_seqData == null)
			return;

		_highlighting = false;

		StudioEquipmentType seqType = GameLogicUtility.ConvertToSEQType(_seqData.category);

		_highlighter.FlashingOff();
		// occluder is turned back on when flashing stops, after Highlight turned it off.
		_highlighter.occluder = true;
		if(seqType.Equals(StudioEquipmentType.Desk))
		{
			_highlighter.seeThrough = false;
		}
		else
		{
			_highlighter.seeThrough = true;
		}
	}

	public override void OnUsed (Transform parent)
	{
		base.OnUsed (parent);

		// The data must exist before StopHighlight below, which returns early without it.
		_seqData = new GameDataEditor.GDEStudioEquipmentData(DataKey);

		// Scale
		_transform.localScale = new Vector3(_seqData.scale, _seqData.scale, _seqData.scale);

		// Initial rotation
		_transform.localRotation = Quaternion.AngleAxis(_seqData.rotation, Vector3.up);

		// Highlight
		StopHighlight();
	}


	//--------------------------------------------
	// Private methods
	//--------------------------------------------
	protected override IEnumerator SinkProcess()
	{
		if(_transform == null) yield break;
		if(_seqData == null || string.IsNullOrEmpty(_seqData.Key)) yield break;

		float destination = 0.0f;
		Vector3 pos = _transform.localPosition;
		// Each frame lowers the local height by 8 units per second, clamped at zero, while turning
		// toward the configured yaw; from a local height of 2 this takes about 0.25 s. The loop
		// tests the world height against 0.05.
		while(Mathf.Abs(_transform.position.y - destination) > 0.05f)
		{
			// Position
			pos = _transform.localPosition;
			float amount = 8.0f * Time.deltaTime;
			float y = Mathf.Max(pos.y - amount, destination);
			_transform.localPosition = new Vector3(pos.x, y, pos.z);
			
			// Rotation
			Quaternion fromRotation = _transform.localRotation;
			Quaternion toRotation = Quaternion.AngleAxis(_seqData.rotation, Vector3.up);
			float rotationAmount = _kRewardRecoverRotationSpeed * Time.deltaTime;
			_transform.localRotation = Quaternion.RotateTowards(fromRotation, toRotation, rotationAmount);
			
			yield return null;
		}

		// Completed
		_transform.localPosition = new Vector3(pos.x, destination, pos.z);
		_transform.localRotation = Quaternion.AngleAxis(_seqData.rotation, Vector3.up);
	}

	protected override IEnumerator RecoverScaleProcess()
	{
		if(_transform == null) yield break;
		if(_seqData == null || string.IsNullOrEmpty(_seqData.Key)) yield break;
		
		float finalScale = _seqData.scale;
		Vector3 scale = _transform.localScale;
		// Only the x axis is tested; OnUsed sets the scale uniformly, so the other axes follow the
		// same path.
		while(Mathf.Abs(scale.x - finalScale) > 0.05f)
		{
			scale = _transform.localScale;
			float amount = 2.0f * Time.deltaTime;
			// Max keeps each axis from going below the target. A scale of 1.5 shrinking to 1 at 2
			// units per second takes about 0.25 s, and a scale already below the target jumps
			// straight to it.
			float x = Mathf.Max(scale.x - amount, finalScale);
			float y = Mathf.Max(scale.y - amount, finalScale);
			float z = Mathf.Max(scale.z - amount, finalScale);
			_transform.localScale = new Vector3(x, y, z);
			
			yield return null;
		}
		
		// Completed
		_transform.localScale = new Vector3(finalScale, finalScale, finalScale);
	}

	IEnumerator StudioPickedProcess()
	{
		// The pick flash is skipped while a rarity highlight is showing.
		if(_highlighting)
			yield break;

		if(_highlighter == null)
			yield break;

		if(_seqData == null)
			yield break;

		_highlighter.occluder = true;
		_highlighter.seeThrough = true;
		// A constant outline fades in over 0.15 s, holds for 0.3 s, then fades out over 0.1 s;
		// occluder stays on afterwards.
		_highlighter.ConstantOn(UIManager.Instance.StudioPickingColor, 0.15f);

		yield return new WaitForSeconds(0.3f);

		_highlighter.ConstantOff(0.1f);

		StudioEquipmentType category = GameLogicUtility.ConvertToSEQType(_seqData.category);
		if(category.Equals(StudioEquipmentType.Desk))
		{
			_highlighter.seeThrough = false;
		}
		else
		{
			_highlighter.seeThrough = true;
		}
	}

	IEnumerator StudioEquippedProcess ()
	{
		if(_renderers == null) yield break;
		if(_originalMaterials == null) yield break;
		
		//--------
		// Change material
		for(int i = 0; i < _renderers.Length; i++)
		{
			// Renderer.materials returns a copy of the array, so the edited array must be assigned
			// back.
			Material[] targetMaterials = _renderers[i].materials;
			for(int j = 0; j < targetMaterials.Length; j++)
			{
				targetMaterials[j] = ResourceManager.Instance.StudioEquippedMaterial;
			}
			_renderers[i].materials = targetMaterials;
		}
		
		yield return new WaitForSeconds(0.6f);
		
		
		//--------
		// Recover material
		for(int i = 0; i < _renderers.Length; i++)
		{
			// Originals are matched by renderer index; renderers past the stored count keep the
			// equipped material.
			if(_originalMaterials.Count <= i) break;
			_renderers[i].materials = _originalMaterials[i];
		}
	}
}
