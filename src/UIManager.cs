using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The scene's UI: the 3D canvas that floating labels and health bars live on, and the modal
/// dialogue.
/// </summary>
public class UIManager : MonoBehaviour
{
	private static UIManager _instance = null;

	public static UIManager Instance
	{
		get { return _instance; }
	}

	public RectTransform RttrCanvas3D;
	public GUIModalDialogue ModalDialogue;

	// How studio pieces flash while previewed, one entry per rarity, and the pulse of a picked one.
	public List<FlashingInfo> FlashingInfos = new List<FlashingInfo>();
	public Color StudioPickingColor;

	// Health bars in use, by their owner's instance ID.
	private readonly Dictionary<int, FloatingHealthBar> _healthBars = new Dictionary<int, FloatingHealthBar>();

	private void Awake()
	{
		_instance = this;
	}

	public void ShowModalPanel(string message, UnityAction action)
	{
		if (ModalDialogue != null)
		{
			ModalDialogue.ShowDialogue(message, action);
		}
	}

	#region Health Bar

	public void CreateHealthBar(GameObject owner, Vector2 offset)
	{
		if (owner == null)
		{
			return;
		}
		RemoveHealthBar(owner.GetInstanceID());

		GameObject obj = ObjectPoolManager.Instance.GetGameObject("HP_Bar_01");
		if (obj == null)
		{
			return;
		}

		FloatingHealthBar bar = obj.GetComponent<FloatingHealthBar>();
		bar.Owner = owner;
		bar.Offset = offset;
		bar.OnUsed(RttrCanvas3D);

		_healthBars.Add(owner.GetInstanceID(), bar);
	}

	/// <summary>
	/// A bar that already went back to the pool after its owner's death, and was handed to another
	/// owner since, is left alone.
	/// </summary>
	public void RemoveHealthBar(int instanceId)
	{
		FloatingHealthBar bar;
		if (!_healthBars.TryGetValue(instanceId, out bar))
		{
			return;
		}
		_healthBars.Remove(instanceId);

		if (bar != null && bar.Owner != null && bar.Owner.GetInstanceID() == instanceId)
		{
			ObjectPoolManager.Instance.ReturnGameObject(bar.gameObject);
		}
	}

	#endregion

	#region Studio

	/// <summary>
	/// False when the scene gives the rarity no flashing.
	/// </summary>
	public bool GetFlashingInfo(Rarity rarity, out FlashingInfo info)
	{
		foreach (FlashingInfo entry in FlashingInfos)
		{
			if (entry.Rarity == rarity)
			{
				info = entry;
				return true;
			}
		}
		info = new FlashingInfo();
		return false;
	}

	#endregion
}
