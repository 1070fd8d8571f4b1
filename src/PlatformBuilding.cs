/*
 * Drives one lobby building that stands for a platform. Awake caches its optional child objects:
 * selection, outline, active sign, lock, sign, the progress gauge and up to six reward icons. The
 * owning region then calls OnRegionCreated to subscribe the building to lobby events, and
 * OnRegionActivated to refresh it. A refresh reads the platform's info and data from CoreManager
 * to show the lock, mark the current platform, fill the progress gauge, and select or deselect the
 * building. A click on an unlocked building queues a selection event, while a click on a locked
 * one shows a modal naming what unlocks it. Selection state lives in _selected, which OnSelected
 * and OnDeselected toggle in answer to lobby events.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using TMPro;
using System;
using System.Collections.Generic;
using System.Text;
using DarkTonic.MasterAudio;
using Newtonsoft.Json;
using Common;
using I2.Loc;

public class PlatformBuilding : MonoBehaviour, IPointerDownHandler, IPointerClickHandler
{
	/// <summary>
	/// Key used for every CoreManager lookup and every event comparison in this class; an empty key
	/// makes clicks do nothing.
	/// </summary>
	public string	DataKey;
	
	GameObject		_selection;
	GameObject		_outline;			// Object that shows that this platform is current activated.
	GameObject		_activeSign;		// Object that shows that this platform is current activated.
	GameObject		_sign;				// SelectionEntry 참조.
	GameObject		_lock;
	Animator		_animator;
    
    GameObject                  _progress;
    Dictionary<int, GameObject> _progressOnIcons;
    RectTransform               _rttrProgress;
    TextMeshProUGUI             _txtProgress;

	/// <summary>
	/// True from OnSelected until the next deselect; the deselect paths check it, so a building
	/// that is not selected is left untouched.
	/// </summary>
	bool	_selected;

	/// <summary>
	/// Width of the "Progress/Gauge/Current" rect as laid out in the prefab, read once in
	/// InitializeProgress. It is the 100% width that UpdateProgress scales by the progress ratio,
	/// and it stays 0 if that rect is missing.
	/// </summary>
	float	_kDefaultProgressGaugeWidth;

    // Use this for initialization
    void Awake()
	{
		// The animator and every child below are optional; a missing one leaves its field null,
		// and each later use checks for null first.
		_animator = GetComponent<Animator>();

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

        // UpdateProgress relies on the icons, gauge and text fields this fills.
        InitializeProgress();
    }

	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		// Without a key there is no platform to look up, so the click is ignored.
		if (string.IsNullOrEmpty(DataKey))
		{
			return;
		}

		Common.PlatformInfo platformInfo;
		if (CoreManager.Instance.GetPlatformInfo(DataKey, out platformInfo) == false)
		{
			return;
		}

		// Unlocked buildings only queue an event here; the visible selection is applied by the
		// OnEvent handlers or OnRegionActivated, not by the click itself.
		bool unlocked = platformInfo.Unlocked;
		if (unlocked == true)
		{
			SendSelectionEvent();
		}
		else
		{
            GameDataEditor.GDEPlatformData thisData = CoreManager.Instance.GetPlatformData(DataKey);
			if (thisData == null)
			{
				return;
			}

            // Looked up by this platform's index and may be null, in which case the {PLATFORM} and
            // {VALUE} placeholders stay in the text as they are.
            GameDataEditor.GDEPlatformData previousData = CoreManager.Instance.GetPreviousPlatformData(thisData.index);

			// Render description.
			string descFormat = "Lobby/plf_platform_select_rejection";
			string desc = ScriptLocalization.Get(descFormat);
			// The localized text holds line breaks as a backslash followed by n; this turns them
			// into real newlines.
			desc = desc.Replace("\\n", "\n");

			int unlockCount = 0;
			string unlockString = string.Empty;
			if (previousData != null)
			{
				desc = desc.Replace("{PLATFORM}", previousData.name);
				// {VALUE} is filled only if the unlock search succeeds; the count gets group
				// separators, so 12500 shows as "12,500" in an English culture.
				if (CoreManager.Instance.SearchNextPlatformUnlockInfo(previousData.Key, out unlockString, out unlockCount) == true)
				{
					desc = desc.Replace("{VALUE}", unlockCount.ToString("N0"));
				}
			}

			// The modal's callback is empty, so closing it changes nothing on this building.
			UIManager.Instance.ShowModalPanel(desc, new UnityAction(()=>
			{
			}));
		}
	}

	/// <summary>
	/// Turns on the selection visuals, then stops any playing instance of the selection sound
	/// before playing it, so repeated selections do not stack the same clip.
	/// </summary>
	void OnSelected()
	{
		_selected = true;

		if (_animator != null)
		{
			_animator.SetBool("Select", true);
		}

		if (_selection != null)
		{
			_selection.SetActive(true);
		}

		if (_sign != null)
		{
			_sign.SetActive(true);
		}

		MasterAudio.StopAllOfSound("Platform_Selection");
		MasterAudio.PlaySoundAndForget("Platform_Selection", 1f, null, 0f, DataKey);
	}

	/// <summary>
	/// Reverses the visuals set by OnSelected but leaves the sound alone.
	/// </summary>
	void OnDeselected()
	{
		_selected = false;

		if (_animator != null)
		{
			_animator.SetBool("Select", false);
		}

		if (_selection != null)
		{
			_selection.SetActive(false);
		}

		if (_sign != null)
		{
			_sign.SetActive(false);
		}
	}

	// Only called at start by PlatformRegion scroll rect's pooling system.
	public void OnRegionCreated()
	{
		// Listeners are added here and removed when the building is destroyed. Calling this more than
		// once on the same building subscribes the handlers again.
		EventManager.Instance.AddListener<EvntLobbyPlatformActivate>(OnEvent);
		EventManager.Instance.AddListener<EvntLobbyPlatformSelect>(OnEvent);
		EventManager.Instance.AddListener<EvntLobbyPlatformSelectionWindow>(OnEvent);
	}

	/// <summary>
	/// Balances the three subscriptions made in OnRegionCreated.
	/// </summary>
	void OnDestroy()
	{
		EventManager.Instance.RemoveListener<EvntLobbyPlatformActivate>(OnEvent);
		EventManager.Instance.RemoveListener<EvntLobbyPlatformSelect>(OnEvent);
		EventManager.Instance.RemoveListener<EvntLobbyPlatformSelectionWindow>(OnEvent);
	}

	/// <summary>
	/// Full refresh called by the region when it is unlocked: lock, current-platform markers,
	/// progress, and finally selection, which is restored for the current platform.
	/// </summary>
	public void OnRegionActivated()
	{
		// Selection.
		string currentPlatformKey = CoreManager.Instance.CurrentPlatformKey;
		// With no current platform nothing is refreshed, not even the lock or the progress.
		if (string.IsNullOrEmpty(currentPlatformKey))
		{
			return;
		}

		bool isCurrentPlatform = currentPlatformKey.Equals(DataKey);

		// Lock.
		Common.PlatformInfo platformInfo;
		if (CoreManager.Instance.GetPlatformInfo(DataKey, out platformInfo) == true)
		{
			if (_lock != null)
			{
                bool unlocked = platformInfo.Unlocked;
				_lock.SetActive(!unlocked);
			}
		}

		// Selection visuals are cleared first, so only the OnSelected call further down can turn
		// them back on.
		if (_selection != null)
		{
			_selection.SetActive(false);
		}

		if (_sign != null)
		{
			_sign.SetActive(false);
		}

        // Current platform.
		if (_outline != null)
		{
			_outline.SetActive(isCurrentPlatform);
		}

        if (_activeSign != null)
        {
            _activeSign.SetActive(isCurrentPlatform);
        }

        // Progress.
        UpdateProgress();

		// Last selection.
		if (isCurrentPlatform == true)
		{
			// A brand-new current platform plays the Activate trigger and asks CoreManager to mark
			// it as touched before it is selected.
			bool brandNew = platformInfo.BrandNew;
			if (brandNew == true)
			{
				if (_animator != null)
				{
					_animator.SetTrigger("Activate");
				}

				// BrandNew 마킹.
				CoreManager.Instance.RequestMarkPlatformTouched(DataKey);
			}

			OnSelected();
		}
		else
		{
			// Other buildings are reset only if they were selected.
			if (_selected == true)
			{
				OnDeselected();
			}
		}
	}

    void InitializeProgress()
    {
        // Get progress GUI stringbuilder.
        StringBuilder progressSB = ResourceManager.Instance.StringBuilder;

        // Initialize.
        _progressOnIcons = new Dictionary<int, GameObject>(6);

        // Root,
        Transform trProgress = transform.Find("Progress");
        if (trProgress != null)
        {
            _progress = trProgress.gameObject;
        }

        // Icons.
        if (progressSB != null)
        {
            // If the shared builder is null, no icons are cached, and UpdateProgress then leaves
            // every icon as it was.
            for (int i = 1; i <= 6; i++)
            {
                // The StringBuilder is shared through ResourceManager and reused elsewhere, so it
                // is cleared before each path is built; the paths run from "Progress/1/On" to
                // "Progress/6/On" under keys 1 to 6.
                progressSB.Length = 0;
                progressSB.AppendFormat("Progress/{0}/On", i);

                Transform trOnIcon = transform.Find(progressSB.ToString());
                if (trOnIcon == null)
                {
                    // A missing icon leaves a gap in the dictionary rather than a null entry.
                    continue;
                }

                _progressOnIcons.Add(i, trOnIcon.gameObject);
            }
        }

        // Gauge who is inside panel, rect transform's width is dynamically adjusted.
        Transform trCurrentPanel = transform.Find("Progress/Gauge/Current");
        if (trCurrentPanel != null)
        {
            // The "as" cast yields null when the child has no RectTransform, which leaves the
            // default width at 0.
            _rttrProgress = trCurrentPanel as RectTransform;
            if (_rttrProgress != null)
            {
                _kDefaultProgressGaugeWidth = _rttrProgress.sizeDelta.x;
            }
        }

        // Count text inside progress gauge.
        Transform trCount = transform.Find("Progress/Gauge/Count");
        if (trCount != null)
        {
            _txtProgress = trCount.GetComponent<TextMeshProUGUI>();
        }
    }

    /// <summary>
    /// Shows the progress section only for unlocked platforms. It then sets each reward icon from
    /// its AchieveReward flag and sizes the gauge by viewers against the sixth reward threshold.
    /// </summary>
    void UpdateProgress()
    {
		// Get platform info.
		Common.PlatformInfo platformInfo;
		if (CoreManager.Instance.GetPlatformInfo(DataKey, out platformInfo) == false)
		{
			return;
		}

		// Get platform data.
		GameDataEditor.GDEPlatformData platformData = CoreManager.Instance.GetPlatformData(DataKey);
		if (platformData == null)
		{
			return;
		}

		// Activate lock/progress.
		bool unlocked = platformInfo.Unlocked;
		if (_progress != null)
        {
            _progress.SetActive(unlocked);
        }

		// Locked platforms stop here, so their icons, text and gauge keep whatever was last set
		// under the hidden root.
		if (unlocked == false)
		{
			return;
		}

		// Update rewards state.
		if (_progressOnIcons != null)
		{
			GameObject rewardIcon;

			// Icon n is on exactly when reward n is achieved; keys missing from the dictionary are
			// skipped.
			if (_progressOnIcons.TryGetValue(1, out rewardIcon))
			{
				if (rewardIcon != null)
				{
					rewardIcon.SetActive(platformInfo.AchieveReward1);
				}
			}

			if (_progressOnIcons.TryGetValue(2, out rewardIcon))
			{
				if (rewardIcon != null)
				{
					rewardIcon.SetActive(platformInfo.AchieveReward2);
                }
            }

			if (_progressOnIcons.TryGetValue(3, out rewardIcon))
			{
				if (rewardIcon != null)
				{
					rewardIcon.SetActive(platformInfo.AchieveReward3);
				}
			}

			if (_progressOnIcons.TryGetValue(4, out rewardIcon))
			{
				if (rewardIcon != null)
				{
					rewardIcon.SetActive(platformInfo.AchieveReward4);
				}
			}

			if (_progressOnIcons.TryGetValue(5, out rewardIcon))
			{
				if (rewardIcon != null)
				{
					rewardIcon.SetActive(platformInfo.AchieveReward5);
				}
			}

			if (_progressOnIcons.TryGetValue(6, out rewardIcon))
			{
				if (rewardIcon != null)
				{
					rewardIcon.SetActive(platformInfo.AchieveReward6);
				}
			}
		}

		// Get progress GUI stringbuilder.
		StringBuilder progressSB = ResourceManager.Instance.StringBuilder;

		// Set ratio.
		float rawProgressRatio = platformInfo.TotalViewer / (float)platformData.reward_6_threshold;
        // The ratio is total viewers over the sixth reward threshold, clamped to 0..1. For
        // example, 4,500 viewers against 6,000 gives 0.75: the text reads "75%" and the gauge is
        // 0.75 of the default width. Counts past the threshold clamp to 100%.
        float progressRatio = Mathf.Clamp01(rawProgressRatio);
		// Flooring keeps the label below 100% until the ratio reaches 1, so 0.999 shows "99%".
		int percentage = Mathf.FloorToInt(progressRatio * 100.0f);
		float progressWidth = progressRatio * _kDefaultProgressGaugeWidth;

        // Set text.
        if (_txtProgress != null && progressSB != null)
        {
            progressSB.Length = 0;
            progressSB.AppendFormat("{0}%", percentage);
            _txtProgress.SetText(progressSB.ToString());
        }

        // Set width.
        if (_rttrProgress != null)
        {
			// Only the width changes; the prefab's height is kept.
			_rttrProgress.sizeDelta = new Vector2(progressWidth, _rttrProgress.sizeDelta.y);
        }
	}
	bool IsCurrentActivatedPlatform()
	{
		string currentPlatformKey = CoreManager.Instance.CurrentPlatformKey;
		return currentPlatformKey.Equals(DataKey);
	}

    /// <summary>
    /// The event object comes from EventManager and is queued rather than raised here; if no event
    /// object is returned, nothing is sent.
    /// </summary>
    void SendSelectionEvent()
    {
        EvntInputSelectPlatform selection = EventManager.Instance.GetEvent<EvntInputSelectPlatform>();
        if (selection == null)
        {
            return;
        }

        selection.DataKey = DataKey;

        EventManager.Instance.QueueEvent(selection);
    }

	/// <summary>
	/// Updates only the current-platform markers; the lock, selection and progress are left alone.
	/// </summary>
	void OnEvent(EvntLobbyPlatformActivate e)
	{
		// An empty key leaves every building's markers unchanged.
		if (string.IsNullOrEmpty(e.PlatformKey))
		{
			return;
		}

		bool isCurrentPlatform = e.PlatformKey.Equals(DataKey);

        // Current platform.
        if (_outline != null)
        {
            _outline.SetActive(isCurrentPlatform);
        }

        if (_activeSign != null)
        {
            _activeSign.SetActive(isCurrentPlatform);
        }
	}

	/// <summary>
	/// The matching building turns on its visuals and sound, and any other building that was
	/// selected turns its visuals off.
	/// </summary>
	void OnEvent(EvntLobbyPlatformSelect e)
	{
		if (e.PlatformKey.Equals(DataKey))
		{
			OnSelected();
		}
		else
		{
			if(_selected == true)
			{
				OnDeselected();
			}
		}
	}

	void OnEvent(EvntLobbyPlatformSelectionWindow e)
	{
		// Opening the window refreshes lock, brand-new state and progress. Closing it clears the
		// selection.
		if (e.Open == true)
		{
			// Lock.
			Common.PlatformInfo platformInfo;
			// A platform CoreManager does not know is skipped entirely, including its progress.
			if (CoreManager.Instance.GetPlatformInfo(DataKey, out platformInfo) == false)
			{
				return;
			}

			if (_lock != null)
			{
				bool unlocked = platformInfo.Unlocked;
				_lock.SetActive(!unlocked);
			}

			// Brand new building.
			bool brandNew = platformInfo.BrandNew;
			if (brandNew == true)
			{
				if (_animator != null)
				{
					_animator.SetTrigger("Activate");
				}

				// BrandNew 마킹.
				CoreManager.Instance.RequestMarkPlatformTouched(DataKey);
			}

            // Update building progress.
            UpdateProgress();
		}
		else
		{
			// Same steps as OnDeselected, written out inline.
			if(_selected == true)
			{
				_selected = false;

				if (_animator != null)
				{
					_animator.SetBool("Select", false);
				}

				if (_selection != null)
				{
					_selection.SetActive(false);
				}

				if (_sign != null)
				{
					_sign.SetActive(false);
				}
			}
		}
	}
}
