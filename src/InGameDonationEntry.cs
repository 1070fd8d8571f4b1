/*
 * Pooled UI entry that shows a donation as a "+Count" label beside a viewer icon; callers set
 * IconIndex and Count before the pool calls OnUsed, which reads them once.
 */
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class InGameDonationEntry : ObjectPoolEntry
{
	[HideInInspector]
	public int IconIndex;
	[HideInInspector]
	public int Count;
	private Image _imgIcon;
	private TextMeshProUGUI _txtCount;

	protected override void Awake()
	{
		base.Awake();

		Transform tr = transform.Find("Count/Count");
		if (tr != null)
		{
			_txtCount = tr.GetComponent<TextMeshProUGUI>();
		}

		tr = transform.Find("Icon/Icon");
		if (tr != null)
		{
			_imgIcon = tr.GetComponent<Image>();
		}
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);

		StringBuilder sb = ResourceManager.Instance.StringBuilder;
		if (_txtCount != null && sb != null)
		{
			// The builder is shared through ResourceManager, so its length is reset before use;
			// otherwise text from earlier callers would remain.
			sb.Length = 0;
			sb.AppendFormat("+{0}", Count);
			_txtCount.SetText(sb.ToString());
		}

		if (_imgIcon != null)
		{
			_imgIcon.sprite = ResourceManager.Instance.GetViewerIcon(IconIndex);
		}
	}
}
