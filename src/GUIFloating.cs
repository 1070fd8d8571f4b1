/*
 * A pooled UI element that tracks a world-space Position on the 3D canvas and returns itself to
 * the pool after LifeTime seconds. Each LateUpdate projects Position through the main camera,
 * converts it to a local point on UIManager's canvas, and adds Offset. OnUsed does the same
 * placement when the element is taken from the pool, so it is positioned before its first
 * LateUpdate.
 */
using UnityEngine;

public class GUIFloating : ObjectPoolEntry
{
	[HideInInspector] public float LifeTime = 0.0f;
	[HideInInspector] public Vector3 Position = Vector3.zero;
	[HideInInspector] public Vector2 Offset = Vector2.zero;

	private RectTransform _rttr;
	private float _timeElapsed;

	protected override void Awake()
	{
		base.Awake();
		_rttr = transform as RectTransform;
	}

	private void Update()
	{
		// A LifeTime of zero or less turns the timer off, so this code never returns the element.
		if (LifeTime > 0.0f)
		{
			_timeElapsed += Time.deltaTime;
			if (_timeElapsed > LifeTime)
			{
				ObjectPoolManager.Instance.ReturnGameObject(gameObject);
			}
		}
	}

	private void LateUpdate()
	{
		RectTransform rt = UIManager.Instance.RttrCanvas3D;
		Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, Position);

		Vector2 convertedLocalPoint = Vector2.zero;
		// If the screen point cannot be mapped onto the canvas, the element keeps its previous
		// position.
		if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, screenPoint, null, out convertedLocalPoint))
			return;

		_rttr.localPosition = convertedLocalPoint + Offset;
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);

		_timeElapsed = 0.0f;

		RectTransform rt = UIManager.Instance.RttrCanvas3D;
		Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(Camera.main, Position);

		Vector2 convertedLocalPoint = Vector2.zero;
		if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, screenPoint, null, out convertedLocalPoint))
			return;

		_rttr.localPosition = convertedLocalPoint + Offset;
	}
}
