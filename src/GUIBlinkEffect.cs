/*
 * Blinks a UI Image by toggling its enabled flag, showing it for ShowTime seconds and hiding it
 * for HideTime seconds in a repeating cycle. ReserveDisable makes the next switch to hidden also
 * deactivate the GameObject. OnEnable clears that request and restarts the cycle in the visible
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIBlinkEffect : MonoBehaviour
{
	public float ShowTime = 1.0f;
	public float HideTime = 0.2f;

	private Image _image;
	private float _timer;
	private bool _disableGameObjectOnHide;

	private void Awake()
	{
		_image = GetComponent<Image>();
	}

	private void OnEnable()
	{
		if (_image == null)
			return;

		_image.enabled = true;
		_timer = 0.0f;
		_disableGameObjectOnHide = false;
	}

	private void Update()
	{
		if (_image == null)
			return;

		_timer += Time.deltaTime;

		if (_image.enabled)
		{
			if (_timer > ShowTime)
			{
				_timer = 0.0f;
				_image.enabled = false;
				if (_disableGameObjectOnHide)
					gameObject.SetActive(false);
			}
		}
		else
		{
			if (_timer > HideTime)
			{
				_timer = 0.0f;
				_image.enabled = true;
			}
		}
	}

	public void ReserveDisable()
	{
		_disableGameObjectOnHide = true;
	}
}
