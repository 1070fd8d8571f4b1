/*
 * Manages one pooled region of the lobby map. A locked region shows a progress panel with up to
 * three unlock conditions and an activation button; an unlocked one shows its child
 * PlatformBuilding objects. OnUsed picks the visible panel, refreshes the buildings when the
 * region is unlocked, and has each building subscribe to events; the region itself stays
 * subscribed until it returns to the pool. Opening the selection window recomputes each condition,
 * stores newly achieved ones back into CoreManager, and enables the button only when all three are
 * met. The button queues an activation request, and a result event reveals the buildings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using TMPro;
using System;
using System.Collections.Generic;
using System.Text;
using Common;

public class PlatformRegion : SelectionEntry, IPointerDownHandler, IPointerClickHandler
{
	public Sprite   TitleSprite;

	[HideInInspector]
	public string	RegionKey;

	GameObject		_buildings;
	GameObject		_progressPanel;

	/// <summary>
	/// Parent of the PlatformBuilding children that WakeUpBuildings and ActivateBuildings walk.
	/// </summary>
	Transform		_trBuildings;

	Button			_btnActivation;

    /// <summary>
    /// Keyed 1 to 3 by condition number; a missing child panel leaves a gap.
    /// </summary>
    Dictionary<int, ProgressGUI> _progresses;
	
	/// <summary>
	/// Size of the first condition's gauge, used as the full size for all three gauges.
	/// </summary>
	Vector2			_kDefaultGaugeSize;

    protected override void Awake()
	{
		base.Awake();

		Transform trBuildings = transform.Find("Buildings");
		if (trBuildings != null)
		{
			_buildings = trBuildings.gameObject;
			_trBuildings = trBuildings;
		}

        InitializeProgress();
	}

	public override void OnUsed(Transform parent)
	{
		base.OnUsed(parent);

		Common.RegionInfo regionInfo;
		// If the region info or data is missing, no panel is changed and nothing is subscribed.
		if (CoreManager.Instance.GetRegionInfo(RegionKey, out regionInfo) == false)
		{
			return;
		}

		GameDataEditor.GDERegionData regionData = CoreManager.Instance.GetRegionData(RegionKey);
		if (regionData == null)
		{
			return;
		}

		// Buildings.
		bool unlocked = regionInfo.Unlocked;
		if (_buildings != null)
		{
			_buildings.SetActive(unlocked);
		}

		if (_progressPanel != null)
		{
			_progressPanel.SetActive(!unlocked);
		}

		if (unlocked == true)
		{
			ActivateBuildings();
		}

		// Runs after ActivateBuildings, so an unlocked region's buildings are refreshed before
		// they subscribe to lobby events.
		WakeUpBuildings();

		// Removed again in OnReturnToObjectPool.
		EventManager.Instance.AddListener<EvntLobbyPlatformSelectionWindow>(OnEvent);
		EventManager.Instance.AddListener<EvntLobbyRegionActivationResult>(OnEvent);
	}

	public override void OnReturnToObjectPool()
	{
		base.OnReturnToObjectPool();

		EventManager.Instance.RemoveListener<EvntLobbyPlatformSelectionWindow>(OnEvent);
        EventManager.Instance.RemoveListener<EvntLobbyRegionActivationResult>(OnEvent);
	}

	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerClick(PointerEventData eventData)
	{
        // A click anywhere on the region queues a region-info selection.
        SendRegionInfoSelectionEvent();
    }

	public override void OnSelected()
	{
	}

	public override void OnDeselected()
	{
	}

    /// <summary>
    /// Looks up "Progress Panel" and, under it, "Progress 1" to "Progress 3" and "Activation
    /// Button". Without the panel only the empty dictionary is created, so no condition is ever
    /// drawn and no button is wired.
    /// </summary>
    void InitializeProgress()
    {
        _progresses = new Dictionary<int, ProgressGUI>(4);

        // Get root panel.
        Transform trProgressPanel = transform.Find("Progress Panel");
        if (trProgressPanel == null)
        {
            return;
        }

        _progressPanel = trProgressPanel.gameObject;

        // Progress1.
        Transform trProgress1 = trProgressPanel.Find("Progress 1");
        if (trProgress1 != null)
        {
            ProgressGUI gui = new ProgressGUI();

            gui.Progress = trProgress1.gameObject;

            Transform trGauge = trProgress1.Find("Gauge");
            if (trGauge != null)
            {
                gui.RttrGauge = trGauge as RectTransform;
            }

            Transform trCount = trProgress1.Find("Count");
            if (trCount != null)
            {
                gui.TxtCount = trCount.GetComponent<TextMeshProUGUI>();
            }

            if (gui.RttrGauge != null)
            {
                // Only the first gauge's size is recorded; the other two gauges are drawn at this
                // size too.
                _kDefaultGaugeSize = gui.RttrGauge.sizeDelta;
            }

            _progresses.Add(1, gui);
        }

        // Progress2.
        Transform trProgress2 = trProgressPanel.Find("Progress 2");
        if (trProgress2 != null)
        {
            ProgressGUI gui = new ProgressGUI();

            gui.Progress = trProgress2.gameObject;

            Transform trGauge = trProgress2.Find("Gauge");
			if (trGauge != null)
            {
                gui.RttrGauge = trGauge as RectTransform;
            }

            Transform trCount = trProgress2.Find("Count");
            if (trCount != null)
            {
                gui.TxtCount = trCount.GetComponent<TextMeshProUGUI>();
            }

            _progresses.Add(2, gui);
        }

        // Progress3.
        Transform trProgress3 = trProgressPanel.Find("Progress 3");
        if (trProgress3 != null)
        {
            ProgressGUI gui = new ProgressGUI();

            gui.Progress = trProgress3.gameObject;

            Transform trGauge = trProgress3.Find("Gauge");
            if (trGauge != null)
            {
				gui.RttrGauge = trGauge as RectTransform;
            }

            Transform trCount = trProgress3.Find("Count");
            if (trCount != null)
            {
                gui.TxtCount = trCount.GetComponent<TextMeshProUGUI>();
            }

            _progresses.Add(3, gui);
        }

        // Configure activation button.
        Transform trActivationButton = trProgressPanel.Find("Activation Button");
        if (trActivationButton != null)
        {
            _btnActivation = trActivationButton.GetComponent<Button>();
            if (_btnActivation != null)
            {
                // Clearing listeners first keeps a repeated call from sending two activation
                // requests per click.
                _btnActivation.onClick.RemoveAllListeners();
                _btnActivation.onClick.AddListener(() =>
                {
                    SendRegionActivationRequestEvent();
                });
            }
        }
    }

	/// <summary>
	/// For a locked region, recomputes the conditions and writes the updated info back to
	/// CoreManager; for an unlocked region, it only shows the buildings.
	/// </summary>
	void UpdateProgress()
	{
        // Get region info.
        Common.RegionInfo regionInfo;
        if (CoreManager.Instance.GetRegionInfo(RegionKey, out regionInfo) == false)
        {
            return;
        }

        // If unlocked, activate buildings.
        if (regionInfo.Unlocked == true)
        {
            if (_buildings != null)
            {
                _buildings.SetActive(true);
            }

            if (_progressPanel != null)
            {
                _progressPanel.SetActive(false);
            }
        }
        else// Fill progress.
        {
			// Each call may set the flag it is given to true once the count reaches its target,
			// which is why the RegionInfo fields are passed by ref before the button check reads
			// them.
			UpdateProgress(1, ref regionInfo.AchieveCondition1);
			UpdateProgress(2, ref regionInfo.AchieveCondition2);
			UpdateProgress(3, ref regionInfo.AchieveCondition3);

            // Enable, disable activation button.
            bool unlocked       = regionInfo.Unlocked;
            bool achievedCon1   = regionInfo.AchieveCondition1;
            bool achievedCon2   = regionInfo.AchieveCondition2;
            bool achievedCon3   = regionInfo.AchieveCondition3;

            // unlocked is false in this branch, so the button is enabled exactly when all three
            // conditions are achieved.
            bool enableButton = (unlocked == false && achievedCon1 == true && achievedCon2 == true && achievedCon3 == true);
            UpdateActivationButton(enableButton);

            // Update reference.
            CoreManager.Instance.UpdateRegionInfo(RegionKey, regionInfo);
        }
	}

    /// <summary>
    /// Draws condition index 1 to 3 and sets achieved to true when the computed count reaches the
    /// target; it never sets the flag back to false.
    /// </summary>
    void UpdateProgress(int index, ref bool achieved)
    {
        // Check reference.
        if (_progresses == null)
        {
            return;
        }

		// Get progress gui.
		ProgressGUI gui;
		if (_progresses.TryGetValue(index, out gui) == false)
		{
			return;
		}

		// Get progress GUI stringbuilder.
		StringBuilder sb = ResourceManager.Instance.StringBuilder;
		if (sb == null)
		{
			return;
		}

		// Get region data.
		GameDataEditor.GDERegionData regionData = CoreManager.Instance.GetRegionData(RegionKey);
		if (regionData == null)
		{
			return;
		}

		// Set condition by index.
		int conName = -1;
		int conValue = -1;
		string conKey = string.Empty;

		switch (index)
		{
			case 1:
				{
					conName = regionData.unlock_condition1;
					conValue = regionData.unlock_condition1_int_1;
					conKey = regionData.unlock_condition1_string_1;
				}
				break;

			case 2:
				{
					conName = regionData.unlock_condition2;
					conValue = regionData.unlock_condition2_int_1;
					conKey = regionData.unlock_condition2_string_1;
				}
				break;

			case 3:
				{
					conName = regionData.unlock_condition3;
					conValue = regionData.unlock_condition3_int_1;
					conKey = regionData.unlock_condition3_string_1;
				}
				break;

			default:
				return;
		}

		// An already achieved condition skips the count and shows a full gauge with the localized
		// complete text.
		if (achieved == true)
		{
			// Activate.
			if (gui.Progress != null)
			{
				gui.Progress.SetActive(true);
			}

			// Set gauge rect.
			if (gui.RttrGauge != null)
			{
				gui.RttrGauge.sizeDelta = _kDefaultGaugeSize;
			}

			// Set count/complete text.
			if (gui.TxtCount != null)
			{
				gui.TxtCount.SetText(I2.Loc.ScriptLocalization.Get("Common/complete"));
			}

			return;
		}
		
		// Activate progress gui.
		if (conName > 0)
		{
			int completeCondition = GameLogicUtility.CalculateRegionUnlockConditionCount(conName, conValue, conKey);

			// Activate.
			if (gui.Progress != null)
			{
				gui.Progress.SetActive(true);
			}

			// Set gauge rect.
			if (gui.RttrGauge != null && conValue > 0)
			{
				// For example, 3 of 5 gives 0.6, so the gauge is 60% of the default width and the
				// text reads "3/5".
				float progressRatio = Mathf.Clamp01(completeCondition / (float)conValue);
				float width = progressRatio * _kDefaultGaugeSize.x;
				gui.RttrGauge.sizeDelta = new Vector2(width, _kDefaultGaugeSize.y);
			}

			// Set count/complete text.
			sb.Length = 0;
			// A count at or above the target, such as 5 of 5 or 7 of 5, shows the complete text
			// and marks the condition achieved.
			if (completeCondition >= conValue)
			{
				sb.Append(I2.Loc.ScriptLocalization.Get("Common/complete"));
				achieved = true;
			}
			else
			{
				sb.AppendFormat("{0:N0}/{1:N0}", completeCondition, conValue);
			}

			if (gui.TxtCount != null)
			{
				gui.TxtCount.SetText(sb.ToString());
			}
		}
		else
		{
			// Deactivate.
			if (gui.Progress != null)
			{
				gui.Progress.SetActive(false);
			}
		}
	}

	void UpdateActivationButton(bool enable)
	{
		if (_btnActivation != null)
		{
			_btnActivation.interactable = enable;
		}
	}

	/// <summary>
	/// Calls OnRegionCreated on each direct child that has a PlatformBuilding; children without one
	/// are skipped.
	/// </summary>
	void WakeUpBuildings()
	{
		if (_trBuildings == null)
		{
			return;
		}
		
		for (int i = 0; i < _trBuildings.childCount; ++i)
		{
			Transform trBuilding = _trBuildings.GetChild(i);
			if (trBuilding == null)
			{
				continue;
			}
			
			PlatformBuilding building = trBuilding.GetComponent<PlatformBuilding>();
			if (building == null)
			{
				continue;
			}

			building.OnRegionCreated();
		}
	}

	/// <summary>
	/// Same walk, calling OnRegionActivated so each building refreshes its lock, markers, progress
	/// and selection.
	/// </summary>
	void ActivateBuildings()
	{
		if (_trBuildings == null)
		{
			return;
		}

		for (int i = 0; i < _trBuildings.childCount; ++i)
		{
			Transform trBuilding = _trBuildings.GetChild(i);
			if (trBuilding == null)
			{
				continue;
			}

			PlatformBuilding building = trBuilding.GetComponent<PlatformBuilding>();
			if (building == null)
			{
				continue;
			}

			building.OnRegionActivated();
		}
	}

    /// <summary>
    /// Only queues the request; the region changes nothing until a result event arrives.
    /// </summary>
    void SendRegionActivationRequestEvent()
    {
        EvntLobbyRegionActivationRequest request = EventManager.Instance.GetEvent<EvntLobbyRegionActivationRequest>();
        if (request == null)
        {
            return;
        }

        request.RegionKey = RegionKey;

        EventManager.Instance.QueueEvent(request);
    }

	void SendRegionInfoSelectionEvent()
	{
		EvntInputSelectRegionInfo selection = EventManager.Instance.GetEvent<EvntInputSelectRegionInfo>();
		if (selection == null)
		{
			return;
		}

		selection.RegionKey = RegionKey;

		EventManager.Instance.QueueEvent(selection);
	}

	/// <summary>
	/// Only opening the window triggers a refresh; closing it does nothing here.
	/// </summary>
	void OnEvent(EvntLobbyPlatformSelectionWindow e)
	{
		if (e.Open == true)
		{
            UpdateProgress();
        }
	}
    
    /// <summary>
    /// Every region receives every result. The region with the matching key shows its buildings and
    /// hides its panel. Any region that CoreManager reports as unlocked refreshes its buildings,
    /// whatever key the event carries.
    /// </summary>
    void OnEvent(EvntLobbyRegionActivationResult e)
    {
        if (e.RegionKey.Equals(RegionKey) == true)
        {
            if (_buildings != null)
            {
                _buildings.SetActive(true);
            }

            if (_progressPanel != null)
            {
                _progressPanel.SetActive(false);
            }
        }

        // Check reference.
		Common.RegionInfo regionInfo;
		if (CoreManager.Instance.GetRegionInfo(RegionKey, out regionInfo) == true)
        {
            // If unlocked, activate buildings.
            if (regionInfo.Unlocked == true)
            {
                ActivateBuildings();
            }
        }
    }

    /// <summary>
    /// Widgets for one condition; any field may be null if its child was not found.
    /// </summary>
    struct ProgressGUI
    {
        public GameObject           Progress;
        public RectTransform        RttrGauge;
        public TextMeshProUGUI      TxtCount;
    }
}
