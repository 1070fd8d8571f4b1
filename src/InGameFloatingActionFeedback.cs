/*
 * Pooled floating label that shows an action's localized title above the vehicle and drifts upward
 * while slowing, then returns itself to the pool after ShowingDuration seconds. OnUsed resets the
 * motion state. Unless Type is NONE, it also sets the title, a colour for the data's group, and
 * the background child named after the action's category. Each frame, Update repositions the label
 * from the vehicle's screen position plus StartOffset and the distance risen.
 */
using I2.Loc;
using TMPro;
using UnityEngine;

public class InGameFloatingActionFeedback : ObjectPoolEntry
{
	[HideInInspector]
	public Common.ActionFeedbackType Type;
	[HideInInspector]
	public int Int1;
	[HideInInspector]
	public float Float1;
	public Vector2 StartOffset;

	private Transform _trBackgrounds;
	private RectTransform _rttr;
	private RectTransform _rttrCanvas3D;

	private TextMeshProUGUI _txtTitle;

	private float _timeElapsed;
	private float _deceleration;
	private float _moveAmount;

	public float ShowingDuration = 1.0f;
	public float MoveSpeed = 150.0f;
	public float MoveMinSpeed = 50.0f;
	public float MoveDeceleration = 80.0f;

	protected override void Awake()
	{
		base.Awake();

		_rttr = this.transform as RectTransform;
		_rttrCanvas3D = UIManager.Instance.RttrCanvas3D;

		_trBackgrounds = transform.Find("Backgrounds");

		Transform tr = transform.Find("Text");
		if (tr != null)
		{
			_txtTitle = tr.GetComponent<TextMeshProUGUI>();
		}
	}

	private void Update()
	{
		_timeElapsed += Time.deltaTime;
		if (_timeElapsed > ShowingDuration)
		{
			ObjectPoolManager.Instance.ReturnGameObject(gameObject);
		}
		else
		{
		  UpdatePosition();
		}
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);
		// Pooled instances are reused, so the motion state must start from zero or a reused label
		// would begin high and slow.
		_timeElapsed = 0;
		_deceleration = 0;
		_moveAmount = 0;

		if (Type != Common.ActionFeedbackType.NONE)
		{
		  UpdateTitle();
		  UpdateBackground();
		}
	}

	private void UpdateTitle()
	{
		if (_txtTitle == null)
		{
			return;
		}

		GameDataEditor.GDEActionFeedbackData data = CoreManager.Instance.GetActionFeedbackData(Type);
		if (data == null)
		{
			return;
		}

		string title = ScriptLocalization.Get(data.title);
		if (string.IsNullOrEmpty(title))
		{
			return;
		}

		_txtTitle.color = GetTextColor();
		_txtTitle.SetText(title);
	}

	private void UpdateBackground()
	{
		if (_trBackgrounds == null)
		{
			return;
		}

		string activeBgName = GameLogicUtility.GetActionCategory(Type).ToString();
		for (int i = 0; i < _trBackgrounds.childCount; ++i)
		{
			Transform tr = _trBackgrounds.GetChild(i);
			if (tr == null)
			{
				continue;
			}

			if (tr.gameObject != null)
			{
				// Only the child whose name equals the category's enum text stays active; all the
				// others are hidden.
				tr.gameObject.SetActive(tr.name.Equals(activeBgName));
			}
		}
	}

	private void UpdatePosition()
	{
		// Speed drops by MoveDeceleration per second but never below MoveMinSpeed. With the
		// defaults, speed is 150 - 80 = 70 after 1 second. The floor of 50 would be reached at
		// 1.25 seconds, past the default 1-second lifetime.
		_deceleration += Time.deltaTime * MoveDeceleration;
		float amount = Mathf.Max(MoveSpeed - _deceleration, MoveMinSpeed) * Time.deltaTime;
		_moveAmount += amount;

		Vector3 worldPos = GameManager.Instance.GetVehiclePosition();
		Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, worldPos);

		Vector2 localPos = Vector2.zero;
		// If the conversion fails, the label keeps its previous position for that frame.
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(_rttrCanvas3D, screenPos, null, out localPos))
		{
			_rttr.localPosition = localPos + StartOffset + new Vector2(0.0f, _moveAmount);
		}
	}

	private Color GetTextColor()
	{
		GameDataEditor.GDEActionFeedbackData data = CoreManager.Instance.GetActionFeedbackData(Type);
		if(data == null)
		{
			return Color.white;
		}

		// Groups 1, 2 and 3 give green, purple and red, and any other group gives black. Missing
		// data gives white instead.
		switch (data.group)
		{
			case 1:
				return new Color32(114, 255, 000, 255);
			case 2:
				return new Color32(219, 133, 255, 255);
			case 3:
				return new Color32(255, 74, 74, 255);
		}

		return Color.black;
	}
}
