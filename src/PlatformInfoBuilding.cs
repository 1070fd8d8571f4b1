/*
 * A pooled building used only for display. Awake caches its optional child objects, and each
 * OnUsed call resets them to one fixed look: the active sign is shown, and the selection, outline,
 * lock and sign are hidden. It reads no platform data and subscribes to no events.
 */
using UnityEngine;
using System;

public class PlatformInfoBuilding : ObjectPoolEntry 
{
	GameObject _selection;
	GameObject _outline;// Object that shows that this platform is current activated.
	GameObject _activeSign;// Object that shows that this platform is current activated.
	GameObject _sign;// SelectionEntry 참조.
	GameObject _lock;

    protected override void Awake()
    {
        base.Awake();

        Transform trSelection = transform.Find("Selection");
        if (trSelection != null)
        {
            _selection = trSelection.gameObject;
        }

        Transform trOutline = transform.Find("Outline");
        if (trOutline != null)
        {
            _outline = trOutline.gameObject;
        }

        Transform trActiveSign = transform.Find("Active Sign");
        if (trActiveSign != null)
        {
            _activeSign = trActiveSign.gameObject;
        }

        Transform trLock = transform.Find("Lock");
        if (trLock != null)
        {
            _lock = trLock.gameObject;
        }

        Transform trSign = transform.Find("Sign");
		if (trSign != null)
		{
			_sign = trSign.gameObject;
		}
	}

    /// <summary>
    /// Runs each time the pool hands the object out, so a reused instance does not keep the look of
    /// an earlier use.
    /// </summary>
    public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);

		if (_selection != null)
		{
			_selection.SetActive(false);
		}

		if (_outline != null)
		{
			_outline.SetActive(false);
		}

		// 항상 켜져있는 상태.
		if (_activeSign != null)
		{
			_activeSign.SetActive(true);
		}

		if (_lock != null)
		{
			_lock.SetActive(false);
		}

		if (_sign != null)
		{
			_sign.SetActive(false);
		}
	}
}
