/*
 * Drives the basic-weapon HUD, which is made of a row of up to ten ammo slot images, a gauge, a
 * blinking highlight and three labels. Awake looks up child objects by path, and Start subscribes
 * to game events through EventManager. Selecting a vehicle sets the ammo capacity from that
 * vehicle's data. Activation events then restyle the slots and swap the label sprites. They also
 * start a coroutine that drains the gauge while the highlight blinks over the current slot. The
 * event handlers, UpdateAmmo and the coroutine all share _currentAmmoIndex and _activated.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Text;

public class GUIBasicWeapon : MonoBehaviour
{
	/// <summary>
	/// Indexed by InGameAmmoItem.SpriteType values cast to int, so it needs entries for the normal,
	/// activated and used types.
	/// </summary>
	public Sprite[] AmmoSprites;
    /// <summary>
    /// Each label array is indexed 0 for inactive and 1 for active, so it needs two sprites
    /// whenever its label object exists.
    /// </summary>
    public Sprite[] AmmoLabel;
    public Sprite[] OnLabel;
    public Sprite[] OffLabel;

	private RectTransform _rttr;
	private Transform[] _trAmmo;
	private Transform _trAmmoHighlight;

	private Image _gauge;
	private Image[] _imgAmmo;
	private Image _ammoHighlight;
    private Image _ammoLabel;
    private Image _onLabel;
    private Image _offLabel;

	/// <summary>
	/// Stays 0 until a vehicle is selected, so before that UpdateAmmo accepts only 0 and draws no
	/// slot.
	/// </summary>
	private int _maxAmmoCount = 0;
	/// <summary>
	/// UpdateAmmo stores its argument here. Slots below this index are drawn as used, and this slot
	/// is drawn as the active or normal one.
	/// </summary>
	private int _currentAmmoIndex = 0;
	private bool _activated = false;

	private void Awake()
	{
		// Must be set before InitializeLabels runs, because that method searches from _rttr.
		_rttr = transform as RectTransform;

		Transform trans = transform.Find("Gauge");
		if (trans != null)
		{
			_gauge = trans.GetComponent<Image>();
			// Starts empty; GaugeProcess fills it when the weapon activates.
			_gauge.fillAmount = 0.0f;
		}

		InitializeLabels();
		InitializeAmmo();
	}

	private void Start()
	{
		EventManager.Instance.AddListener<EvntGameSelectVehicle>(OnEvent);
		EventManager.Instance.AddListener<EvntPlayerActivateBasicWeapon>(OnEvent);
		EventManager.Instance.AddListener<EvntPlayerDeactivateBasicWeapon>(OnEvent);
		EventManager.Instance.AddListener<EvntPlayerUpdateSkillCount>(OnEvent);
	}

	private void InitializeAmmo()
	{
		// Shared builder reused for the slot paths. Without it no slot is looked up, and _trAmmo
		// and _imgAmmo stay null.
		StringBuilder sb = ResourceManager.Instance.StringBuilder;
		if (sb == null)
			return;

		// Fixed at ten slots, found at Ammo/1 to Ammo/10. A missing child leaves a null entry,
		// which the later loops skip.
		_trAmmo = new Transform[10];
		_imgAmmo = new Image[10];
		for (int i = 0; i < 10; ++i)
		{
			sb.Length = 0;
			sb.AppendFormat("Ammo/{0}", i + 1);

			Transform trans = transform.Find(sb.ToString());
			if (trans == null)
				continue;

			_trAmmo[i] = trans;
			_imgAmmo[i] = trans.GetComponent<Image>();
			if (_imgAmmo[i] != null)
			{
				// Slots stay hidden until UpdateAmmo first draws them.
				_imgAmmo[i].enabled = false;
			}
		}

		_trAmmoHighlight = transform.Find("Ammo/Highlight");
		if (_trAmmoHighlight != null)
		{
			_ammoHighlight = _trAmmoHighlight.GetComponent<Image>();
			if (_ammoHighlight != null)
			{
				_ammoHighlight.enabled = false;
			}
		}
	}

    private void InitializeLabels()
    {
        Transform trans = _rttr.Find("Ammo Label");
        if (trans != null)
        {
            _ammoLabel = trans.GetComponent<Image>();
        }

        trans = _rttr.Find("Off Label");
        if (trans != null)
        {
            _offLabel = trans.GetComponent<Image>();
        }

        trans = _rttr.Find("On Label");
        if (trans != null)
        {
            _onLabel = trans.GetComponent<Image>();
        }
    }

    private void UpdateLabels(bool activated)
    {
        // false picks sprite 0 and true picks sprite 1 from each label array.
        int index = activated ? 1 : 0;
        if (_ammoLabel != null)
        {
            _ammoLabel.sprite = AmmoLabel[index];
            // Resizes the image to the new sprite's own dimensions.
            _ammoLabel.SetNativeSize();
        }
        if (_onLabel != null)
        {
            _onLabel.sprite = OnLabel[index];
            _onLabel.SetNativeSize();
        }
        if (_offLabel != null)
        {
            _offLabel.sprite = OffLabel[index];
            _offLabel.SetNativeSize();
        }
    }

	private void UpdateAmmo(int remain_count)
	{
		// Out-of-range counts are ignored, which leaves the slots and _currentAmmoIndex unchanged.
		if (remain_count < 0)
			return;
		if (remain_count > _maxAmmoCount)
			return;

		_currentAmmoIndex = remain_count;

		// Example with capacity 4 and remain_count 2: slots 0 and 1 get the used sprite, slot 2
		// gets activated or normal depending on _activated, and slot 3 gets normal. When
		// remain_count equals the capacity, no slot is marked current.
		for (int i = 0; i < _maxAmmoCount; ++i)
		{
			Image img = _imgAmmo[i];
			if (img == null)
				continue;

			if (!img.enabled)
				img.enabled = true;

			if (i == remain_count)
			{
				if (_activated)
					img.sprite = AmmoSprites[(int)InGameAmmoItem.SpriteType.AMMO_ACTIVATED];
				else
					img.sprite = AmmoSprites[(int)InGameAmmoItem.SpriteType.AMMO_NORMAL];
			}
			else if (i < remain_count)
			{
				img.sprite = AmmoSprites[(int)InGameAmmoItem.SpriteType.AMMO_USED];
			}
			else
			{
				img.sprite = AmmoSprites[(int)InGameAmmoItem.SpriteType.AMMO_NORMAL];
			}
		}
	}

	private void ClearActiveAmmo()
	{
		// Keeps the index inside the slots for the current capacity; at full count nothing is
		// reset.
		if (_currentAmmoIndex < 0)
			return;
		if (_currentAmmoIndex >= _maxAmmoCount)
			return;

		_imgAmmo[_currentAmmoIndex].sprite = AmmoSprites[(int)InGameAmmoItem.SpriteType.AMMO_NORMAL];
	}

	private void OnEvent(EvntGameSelectVehicle e)
	{
		PlayerVehicleController ctrl = e.Vehicle.GetComponent<PlayerVehicleController>();
		if (ctrl == null)
			return;

		// Reads the vehicle's record by its DataKey to get max_ammo_count.
		GameDataEditor.GDEVehicleData player_data = new GameDataEditor.GDEVehicleData(ctrl.DataKey);
		if (player_data == null)
			return;

		_maxAmmoCount = player_data.max_ammo_count;

		// Passing the capacity itself draws every slot as normal, with none marked current.
		UpdateAmmo(player_data.max_ammo_count);
	}

	private void OnEvent(EvntPlayerActivateBasicWeapon e)
	{
		if (e.Success)
		{
			_activated = true;
			UpdateAmmo(e.RemainCount);

			// Ends any earlier GaugeProcess so that two runs never animate the gauge and highlight
			// at once.
			StopAllCoroutines();
			StartCoroutine(GaugeProcess(e.Duration));
		}
		else
		{
			_activated = false;
		}

        // Labels follow the success flag, so a failed activation shows the inactive label set.
        UpdateLabels(e.Success);
	}

	private void OnEvent(EvntPlayerDeactivateBasicWeapon e)
	{
		_activated = false;
		// Resets only the current slot's sprite. A running gauge coroutine is not stopped and runs
		// on to its end.
		ClearActiveAmmo();
        UpdateLabels(false);
	}

	private void OnEvent(EvntPlayerUpdateSkillCount e)
	{
		UpdateAmmo(e.AmmoCount);
	}

	/// <summary>
	/// Runs for duration seconds of frame time. The gauge falls linearly from full to
	/// minFillAmount; for example, with duration 2 and 1 s elapsed, Lerp(1, 0.24, 0.5) = 0.62. The
	/// highlight alpha ramps up or down over 0.4 s for each half-cycle.
	/// </summary>
	private IEnumerator GaugeProcess(float duration)
	{
		// 게이지가 0으로 떨어지지 않고 정해진 만큼 남기고 없어지게 한다.
		float minFillAmount = 0.24f;
		float highlightBlinkTime = 0.4f;
		float timeElapsed = 0.0f;
		float highlightTimeElapsed = 0.0f;
		bool plusAlphaHighlight = true;

		if (_gauge != null)
			_gauge.fillAmount = 1.0f;
		if (_ammoHighlight != null && _trAmmoHighlight != null)
		{
			_ammoHighlight.enabled = true;
			// Moves the highlight over the current slot. An index at or past the array end leaves
			// it where it was.
			if (_currentAmmoIndex < _trAmmo.Length)
			{
				Transform trans = _trAmmo[_currentAmmoIndex];
				if( trans != null )
					_trAmmoHighlight.position = trans.position;
			}
		}

		while (timeElapsed < duration)
		{
			timeElapsed += Time.deltaTime;
			highlightTimeElapsed += Time.deltaTime;

			float ratio = timeElapsed / duration;

			if (_gauge != null)
			{
				_gauge.fillAmount = Mathf.Lerp(1.0f, minFillAmount, ratio);
			}

			if (_ammoHighlight != null)
			{
				float highlightRatio = highlightTimeElapsed / highlightBlinkTime;
				Color col = _ammoHighlight.color;
				if (plusAlphaHighlight)
				{
					col.a = Mathf.Lerp(0.0f, 1.0f, highlightRatio);
				}
				else
				{
					col.a = Mathf.Lerp(1.0f, 0.0f, highlightRatio);
				}
				_ammoHighlight.color = col;

				// Restarts the half-cycle in the opposite direction. Mathf.Lerp clamps the ratio,
				// so any overshoot past 0.4 s shows as full or zero alpha.
				if (highlightRatio >= 1.0f)
				{
					highlightTimeElapsed = 0.0f;
					plusAlphaHighlight = !plusAlphaHighlight;
				}
			}

			yield return null;
		}

		// After the loop the gauge stays at its minimum, and only the highlight is hidden.
		if (_ammoHighlight != null)
		{
			_ammoHighlight.enabled = false;
		}
	}
}
