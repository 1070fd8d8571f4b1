/*
 * Tests for the in-game HUD and the player's vehicle. They fire events through EventManager and
 * then read the HUD images and texts that sit beside the modal dialogue. SelectVehicle waits one
 * frame so HUD listeners exist, then puts vehicle vhc_Golem_01 into the game. Trigger fills a
 * pooled event object and dispatches it. Slots turns the ten ammo images into a string, so weapon
 * state can be compared in one assertion. Timing checks advance frames or seconds and read fades,
 * gauges, countdowns and positions. Several tests change the static language or ad readiness, and
 * they restore it in finally blocks.
 */
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The player's vehicle and the in-game HUD: weapon, health, debug panel, listener, revive, feedback.</summary>
public class PlayerHudTests : SceneTest
{
	/// <summary>
	/// HUD elements are siblings of the modal dialogue, so every path is resolved from the
	/// dialogue's parent.
	/// </summary>
	private static Transform Hud(string path)
	{
		return UIManager.Instance.ModalDialogue.transform.parent.Find(path);
	}

	private static Image Img(string path)
	{
		return Hud(path).GetComponent<Image>();
	}

	private static string Text(string path)
	{
		return Hud(path).GetComponent<TextMeshProUGUI>().text;
	}

	private static PlayerVehicleController SelectVehicle()
	{
		// The HUD subscribes in Start.
		Frames(1);
		// Returns the controller GameManager holds after the selection, which is the vehicle now
		// in the game.
		GameManager.Instance.SelectPlayerVehicle("vhc_Golem_01");
		return GameManager.Instance.VehicleController;
	}

	/// <summary>
	/// The event object comes from EventManager.GetEvent and is filled by setup before
	/// TriggerEvent. Any field a handler reads has to be set in setup.
	/// </summary>
	private static void Trigger<T>(System.Action<T> setup) where T : class, new()
	{
		T e = EventManager.Instance.GetEvent<T>();
		setup(e);
		EventManager.Instance.TriggerEvent(e);
	}

	#region Weapon

	/// <summary>The ten slots: N normal, A activated, U used, - hidden.</summary>
	private static string Slots()
	{
		Sprite[] sprites = Hud("Basic Weapon").GetComponent<GUIBasicWeapon>().AmmoSprites;
		string slots = "";
		for (int i = 1; i <= 10; ++i)
		{
			Image img = Img("Basic Weapon/Ammo/" + i);
			// A disabled image is '-'. An enabled one becomes N, A or U from the position of its
			// sprite in AmmoSprites. A sprite missing from AmmoSprites gives IndexOf -1 and
			// throws. A fresh Golem reads "UUUUU-----".
			slots += img.enabled ? "NAU"[System.Array.IndexOf(sprites, img.sprite)] : '-';
		}
		return slots;
	}

	private static string Labels()
	{
		return Img("Basic Weapon/Ammo Label").sprite.name + " " + Img("Basic Weapon/On Label").sprite.name + " " +
			Img("Basic Weapon/Off Label").sprite.name;
	}

	/// <summary>
	/// The 2-second Duration sets how long the gauge and highlight below run.
	/// </summary>
	private static void Activate(bool success, int remain)
	{
		Trigger<EvntPlayerActivateBasicWeapon>(e =>
		{
			e.Success = success;
			e.RemainCount = remain;
			e.Duration = 2.0f;
		});
	}

	[Fact]
	public void WeaponPanelShowsAsManySlotsAsTheVehiclesMaxAmmoCount()
	{
		// With no vehicle in the game, all ten slots are hidden.
		Assert.Equal("----------", Slots());
		Frames(1);

		// The vehicle picked in the lobby goes into the game: vhc_Bumblebee_01 holds 3; a count equal
		// to the max reads as every slot used.
		Trigger<EvntLobbySelectVehicle>(e => e.VehicleData = new GameDataEditor.GDEVehicleData("vhc_Bumblebee_01"));
		CoreManager.Instance.StartGame();
		Assert.Equal("vhc_Bumblebee_01", GameManager.Instance.VehicleController.DataKey);
		Assert.Equal("UUU-------", Slots());

		// vhc_Golem_01 holds 5.
		SelectVehicle();
		Assert.Equal("UUUUU-----", Slots());
	}

	[Fact]
	public void ActivationMarksTheSlotDrainsTheGaugeAndBlinksTheHighlight()
	{
		SelectVehicle();
		// RemainCount 2 leaves the first two slots used, marks the third (zero-based index 2)
		// activated and returns the rest to normal. This gives "UUANN-----", with the highlight
		// over slot 3.
		Activate(true, 2);

		Assert.Equal("UUANN-----", Slots());
		Assert.Equal("ammo_label_on on_label_on off_label_on", Labels());
		Assert.Equal(new Vector2(32.0f, 32.0f), ((RectTransform)Hud("Basic Weapon/Ammo Label")).sizeDelta);
		Image highlight = Img("Basic Weapon/Ammo/Highlight");
		Assert.True(highlight.enabled);
		AssertNear(Hud("Basic Weapon/Ammo/3").position, highlight.transform.position);

		// The highlight fades in over 0.4 s, then out.
		Seconds(0.38f);
		// At 0.38 s the highlight is almost fully opaque, and at 0.58 s it is about half faded.
		Assert.InRange(highlight.color.a, 0.95f, 1.0f);
		Seconds(0.2f);
		Assert.InRange(highlight.color.a, 0.4f, 0.6f);

		Seconds(0.4f);
		Assert.Equal(0.62f, Img("Basic Weapon/Gauge").fillAmount, 0.01f);
		// After more than the 2 s Duration, the gauge reads 0.24 within a tight tolerance and the
		// highlight is off.
		Seconds(1.1f);
		Assert.Equal(0.24f, Img("Basic Weapon/Gauge").fillAmount, 0.0001f);
		Assert.False(highlight.enabled);
	}

	[Fact]
	public void AFailedActivationShowsTheInactiveLabelsAndLeavesTheSlots()
	{
		SelectVehicle();
		// A failed activation changes the labels to their off sprites but leaves the slots, the
		// empty gauge and the hidden highlight as they were.
		Activate(false, 2);

		Assert.Equal("UUUUU-----", Slots());
		Assert.Equal("ammo_label_off on_label_off off_label_off", Labels());
		Assert.Equal(0.0f, Img("Basic Weapon/Gauge").fillAmount);
		Assert.False(Img("Basic Weapon/Ammo/Highlight").enabled);
	}

	[Fact]
	public void DeactivationTurnsTheActiveSlotBackToNormal()
	{
		SelectVehicle();
		Activate(true, 2);
		// The setup is empty because the deactivate event carries no field that is set here.
		Trigger<EvntPlayerDeactivateBasicWeapon>(e => { });

		Assert.Equal("UUNNN-----", Slots());
		Assert.Equal("ammo_label_off on_label_off off_label_off", Labels());
	}

	[Fact]
	public void SkillCountMovesTheCurrentSlotWithinTheMaxAmmoCount()
	{
		SelectVehicle();
		// AmmoCount 3 marks three slots used and leaves the rest of the max of five normal.
		Trigger<EvntPlayerUpdateSkillCount>(e => e.AmmoCount = 3);
		Assert.Equal("UUUNN-----", Slots());

		// Counts below zero or above the max are ignored.
		Trigger<EvntPlayerUpdateSkillCount>(e => e.AmmoCount = 6);
		Trigger<EvntPlayerUpdateSkillCount>(e => e.AmmoCount = -1);
		Assert.Equal("UUUNN-----", Slots());

		// While the weapon is active, the current slot shows activated.
		Activate(true, 0);
		// Activate(true, 0) makes slot 1 active. The count of 1 then moves the activated mark to
		// slot 2, giving "UANNN-----".
		Trigger<EvntPlayerUpdateSkillCount>(e => e.AmmoCount = 1);
		Assert.Equal("UANNN-----", Slots());
	}

	#endregion

	#region Health

	/// <summary>
	/// Max 100 plus Bonus 20 sets the cap at 120. For example, health 60 shows "60/120" with fill
	/// 60 / 120 = 0.5.
	/// </summary>
	private static void UpdateHealth(int health)
	{
		Trigger<EvntPlayerUpdateHealth>(e =>
		{
			e.Health = health;
			e.Max = 100;
			e.Bonus = 20;
		});
	}

	[Fact]
	public void HealthLabelShowsTheVehiclesFullHealthWhenItIsPutIntoTheGame()
	{
		Frames(1);
		// The label then reads 150/150 from the MaxHealth set on Vehicles[0], while the bar keeps
		// the 0.5 from this earlier event.
		UpdateHealth(60);
		GameManager.Instance.Vehicles[0].MaxHealth = 150;
		SelectVehicle();

		Assert.Equal("150/150", Text("Health Bar/Text"));
		// The bar waits for the next health event.
		Assert.Equal(0.5f, Img("Health Bar/Bar").fillAmount);
	}

	[Fact]
	public void HealthEventsFillTheBarAndLabelClampedToMaxPlusBonus()
	{
		Frames(1);
		UpdateHealth(60);
		Assert.Equal("60/120", Text("Health Bar/Text"));
		Assert.Equal(0.5f, Img("Health Bar/Bar").fillAmount);

		// 130 is clamped to the cap of 120 (fill 1.0), and -5 is clamped to 0 (fill 0.0).
		UpdateHealth(130);
		Assert.Equal("120/120", Text("Health Bar/Text"));
		Assert.Equal(1.0f, Img("Health Bar/Bar").fillAmount);

		UpdateHealth(-5);
		Assert.Equal("0/120", Text("Health Bar/Text"));
		Assert.Equal(0.0f, Img("Health Bar/Bar").fillAmount);
	}

	#endregion

	#region Debug Panel

	private static void GameStart(EvntGameStartProcess.PhaseType phase)
	{
		Trigger<EvntGameStartProcess>(e => e.Phase = phase);
	}

	private static Slider DebugSlider(string path)
	{
		return Hud("Debug Vehicle Panel/" + path + "/Slider").GetComponent<Slider>();
	}

	[Fact]
	public void DebugPanelReadsTheVehicleAtGameStartDoneAndShowsItsWheels()
	{
		PlayerVehicleController vehicle = SelectVehicle();
		// 12.5 m/s × 3.6 = 45 km/h, shown padded to three digits as "045".
		vehicle.GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 12.5f);
		// The negative steer angle is shown as "L" with its magnitude, 12.5.
		vehicle.FrontWheel.ColliderLeft.steerAngle = -12.5f;
		// The torque line is the sum of both rear motor torques: 150 + 150 = 300.0 N.
		vehicle.RearWheel.ColliderLeft.motorTorque = 150.0f;
		vehicle.RearWheel.ColliderRight.motorTorque = 150.0f;
		vehicle.FrontWheel.ColliderLeft.brakeTorque = 80.0f;
		vehicle.RearWheel.ColliderLeft.brakeTorque = 40.0f;

		// Phases before Done are ignored.
		GameStart(EvntGameStartProcess.PhaseType.Ready);
		Frames(1);
		Assert.Equal("", Text("Debug Vehicle Panel/Information/Speed"));

		// Only the Done phase makes the panel read the vehicle. It sets the sliders to drift SFS
		// 0.5 and normal FFS 1.0, with values shown to one decimal.
		GameStart(EvntGameStartProcess.PhaseType.Done);
		Assert.Equal(0.5f, DebugSlider("Drift/SFS").value);
		Assert.Equal("0.5", Text("Debug Vehicle Panel/Drift/SFS/Value"));
		Assert.Equal("1.0", Text("Debug Vehicle Panel/Normal/FFS/Value"));

		Frames(1);
		Assert.Equal("<size=+20>045</size> km/h", Text("Debug Vehicle Panel/Information/Speed"));
		Assert.Equal("L 12.5", Text("Debug Vehicle Panel/Information/Steer"));
		Assert.Equal("<size=+15>300.0</size> N", Text("Debug Vehicle Panel/Information/Torque"));
		Assert.Equal("BRAKE-FRONT\n<size=+15>80.0</size> N", Text("Debug Vehicle Panel/Information/Brake L"));
		Assert.Equal("BRAKE-REAR\n<size=+15>40.0</size> N", Text("Debug Vehicle Panel/Information/Brake R"));
		// While not drifting, every wheel shows the normal friction of 1.0 and the Drift indicator
		// stays hidden until Drifting is set and a frame passes.
		Assert.StartsWith("FL - FSF (1.0), SFS (1.0)\nFR - FSF (1.0), SFS (1.0)\n", Text("Debug Vehicle Panel/Information/Friction/Value"));
		Assert.False(Hud("Debug Vehicle Panel/Information/Drift").gameObject.activeSelf);

		vehicle.Drifting = true;
		Frames(1);
		Assert.True(Hud("Debug Vehicle Panel/Information/Drift").gameObject.activeSelf);
	}

	[Fact]
	public void DebugSlidersSetTheFrictionOfTheWheelsForTheirState()
	{
		PlayerVehicleController vehicle = SelectVehicle();
		GameStart(EvntGameStartProcess.PhaseType.Done);
		WheelCollider[] wheels = { vehicle.FrontWheel.ColliderLeft, vehicle.FrontWheel.ColliderRight,
			vehicle.RearWheel.ColliderLeft, vehicle.RearWheel.ColliderRight };

		// A normal-state slider applies at once to the matching stiffness of all four wheels.
		DebugSlider("Normal/FFS").value = 2.5f;
		Assert.Equal("2.5", Text("Debug Vehicle Panel/Normal/FFS/Value"));
		Assert.All(wheels, w => Assert.Equal(2.5f, w.forwardFriction.stiffness));

		// Drift values wait for the drift.
		DebugSlider("Drift/SFS").value = 0.3f;
		Assert.Equal("0.3", Text("Debug Vehicle Panel/Drift/SFS/Value"));
		Assert.All(wheels, w => Assert.Equal(1.0f, w.sidewaysFriction.stiffness));

		// Once the vehicle drifts, the next frame gives every wheel the drift set. Sideways
		// stiffness becomes 0.3, and forward reads 1.0 instead of the normal 2.5.
		vehicle.Drifting = true;
		Frames(1);
		Assert.Equal("FL - FSF (1.0), SFS (0.3)\nFR - FSF (1.0), SFS (0.3)\nRL - FSF (1.0), SFS (0.3)\nRR - FSF (1.0), SFS (0.3)\n",
			Text("Debug Vehicle Panel/Information/Friction/Value"));
	}

	#endregion

	[Fact]
	public void AudioListenerFollowsTheVehicleUntilTheReturnToLobbysPreOut()
	{
		Transform vehicle = SelectVehicle().transform;
		Transform listener = Object.FindObjectOfType<PlayerAudioListener>().transform;
		vehicle.position = new Vector3(5.0f, 0.0f, 7.0f);
		Frames(1);
		AssertNear(vehicle.position, listener.position);

		// The Out phase does not stop the listener from following the vehicle, as the next
		// position shows.
		Trigger<EvntGameReturnToLobbyProcess>(e => e.Phase = EvntGameReturnToLobbyProcess.PhaseType.Out);
		vehicle.position = new Vector3(1.0f, 0.0f, 2.0f);
		Frames(1);
		AssertNear(vehicle.position, listener.position);

		// After PreOut, the listener stays where it last followed the vehicle, at (1, 0, 2).
		Trigger<EvntGameReturnToLobbyProcess>(e => e.Phase = EvntGameReturnToLobbyProcess.PhaseType.PreOut);
		vehicle.position = new Vector3(9.0f, 0.0f, 9.0f);
		Frames(1);
		AssertNear(new Vector3(1.0f, 0.0f, 2.0f), listener.position);
	}

	#region Revive Panel

	private static InGameFirstGameOver StartRevivePanel()
	{
		SelectVehicle();
		InGameFirstGameOver panel = Object.FindObjectOfType<InGameFirstGameOver>();
		panel.StartProcess();
		return panel;
	}

	private static void ClickRevival()
	{
		Hud("First Game Over/Selection/Revival").GetComponent<Button>().onClick.Invoke();
	}

	[Fact]
	public void RevivePanelRunsItsFiveSecondGaugeThenRequestsTheResultOnce()
	{
		List<EvntGameOver> over = Heard<EvntGameOver>();
		StartRevivePanel();
		Assert.True(Hud("First Game Over/Selection").gameObject.activeSelf);
		Assert.False(Hud("First Game Over/Restart Counter").gameObject.activeSelf);
		// The selection is shown with a full gauge, and the restart counter is hidden.
		Assert.Equal(1.0f, Img("First Game Over/Selection/Time Gauge/Progress").fillAmount);

		// The wait runs on unscaled time.
		Time.timeScale = 0.0f;
		// Because timeScale is 0, a half-drained gauge after 125 frames shows the gauge runs on
		// unscaled time. A further 130 frames pass the end, and exactly one game over has been
		// heard.
		Frames(125);
		Assert.Equal(0.5f, Img("First Game Over/Selection/Time Gauge/Progress").fillAmount, 0.001f);
		Frames(130);
		Assert.Single(over);

		// A run ends once, and the panel asks no more; the next vehicle put into the game starts
		// another run.
		GameManager.Instance.RequestShowResult();
		Frames(1);
		Assert.Single(over);
		// Another vehicle selection alone sends no game over. The next RequestShowResult then
		// raises a second one.
		GameManager.Instance.SelectPlayerVehicle("vhc_Golem_01");
		Frames(2);
		Assert.Single(over);
		GameManager.Instance.RequestShowResult();
		Frames(1);
		Assert.Equal(2, over.Count);
	}

	[Fact]
	public void ReviveClickWithNoAdReadyShowsTheLocalizedModalAndTheWaitGoesOn()
	{
		List<EvntGameOver> over = Heard<EvntGameOver>();
		StartRevivePanel();
		LocalizationManager.CurrentLanguage = "Korean";
		try
		{
			// Korean is active only while the click runs; it is restored in finally because the
			// language is static. The modal keeps the Korean text it was given.
			ClickRevival();
		}
		finally
		{
			LocalizationManager.CurrentLanguage = "English";
		}

		Assert.Equal("지금은 볼 수 있는 광고가 없습니다.\n잠시 후 다시 시도해 주세요.", Text("Modal Dialogue/Dialogue/Question"));
		Assert.True(Hud("First Game Over/Selection").gameObject.activeSelf);
		// The no-ad modal does not stop the five-second wait, which still ends in one game over.
		Seconds(5.1f);
		Assert.Single(over);
	}

	[Fact]
	public void ReviveClickWithAnAdReadyCountsDownAndQueuesTheRevival()
	{
		List<EvntGameOver> over = Heard<EvntGameOver>();
		List<EvntGameRevivalProcess.PhaseType> phases = new List<EvntGameRevivalProcess.PhaseType>();
		// Records each revival phase in order so the loop below can stop once Start and End have
		// both arrived.
		EventManager.Instance.AddListener<EvntGameRevivalProcess>(e => phases.Add(e.Phase));
		StartRevivePanel();
		// The ad is reported ready only during the click, and the finally block resets it.
		Advertisement.SetReady("rewardedVideo", true);
		try
		{
			ClickRevival();
		}
		finally
		{
			Advertisement.SetReady("rewardedVideo", false);
		}
		// The click swaps the selection for the restart counter.
		Assert.False(Hud("First Game Over/Selection").gameObject.activeSelf);
		Assert.True(Hud("First Game Over/Restart Counter").gameObject.activeSelf);

		List<string> counts = new List<string>();
		// Records the counter text each time it changes, for at most 300 frames or until both
		// revival phases are heard.
		for (int i = 0; i < 300 && phases.Count < 2; ++i)
		{
			string count = Text("First Game Over/Restart Counter/Count");
			if (counts.Count == 0 || counts[counts.Count - 1] != count)
			{
				counts.Add(count);
			}
			Frames(1);
		}
		Assert.Equal(new[] { "3", "2", "1", "0" }, counts);
		Assert.Equal(new[] { EvntGameRevivalProcess.PhaseType.Start, EvntGameRevivalProcess.PhaseType.End }, phases);
		// The 3, 2, 1, 0 countdown and the End phase finish between 3.0 s and 3.1 s of unscaled
		// time.
		Assert.InRange(Time.unscaledTime, 3.0f, 3.1f);

		// After the revival, the five-second wait no longer ends the run, so no game over is
		// heard.
		Seconds(3.0f);
		Assert.Empty(over);
	}

	#endregion

	#region Action Feedback

	/// <summary>
	/// Spawns the pooled feedback label with its Type set, under RttrCanvas3D.
	/// </summary>
	private static InGameFloatingActionFeedback Feedback(Common.ActionFeedbackType type)
	{
		return Spawn<InGameFloatingActionFeedback>("Action_Feedback_01", f => f.Type = type, UIManager.Instance.RttrCanvas3D);
	}

	private static TextMeshProUGUI Title(InGameFloatingActionFeedback label)
	{
		return label.transform.Find("Text").GetComponent<TextMeshProUGUI>();
	}

	/// <summary>
	/// Joins the names of the active background children in hierarchy order. A single active child
	/// gives just its name.
	/// </summary>
	private static string ActiveBackgrounds(InGameFloatingActionFeedback label)
	{
		string active = "";
		foreach (Transform background in label.transform.Find("Backgrounds"))
		{
			active += background.gameObject.activeSelf ? background.name : "";
		}
		return active;
	}

	[Fact]
	public void ActionFeedbackShowsItsTitleRisesOverTheVehicleAndGoesBack()
	{
		LocalizationManager.CurrentLanguage = "English";
		SelectVehicle().transform.position = new Vector3(3.0f, 0.0f, 2.0f);
		InGameFloatingActionFeedback label = Feedback(Common.ActionFeedbackType.KILL_POLICE);

		// KILL_POLICE shows "Cop Down!" in its group colour with the Crime background.
		Assert.Equal("Cop Down!", Title(label).text);
		Assert.Equal((Color)new Color32(255, 74, 74, 255), Title(label).color);
		Assert.Equal("Crime", ActiveBackgrounds(label));

		// 25 frames rise 64.6 units above the vehicle's point on the canvas, plus the start offset.
		Frames(25);
		Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(3.0f, 0.0f, 2.0f));
		Vector3 expected = new Vector3(screen.x - 640.0f, screen.y - 360.0f + 60.0f + 64.6f, 0.0f);
		Assert.True((expected - label.transform.localPosition).magnitude < 0.01f);

		// After 0.6 s more, the label is inactive.
		Seconds(0.6f);
		Assert.False(label.gameObject.activeSelf);
	}

	[Fact]
	public void ActionFeedbackColoursByGroupAndNoneKeepsTheLastUse()
	{
		LocalizationManager.CurrentLanguage = "English";
		SelectVehicle();
		InGameFloatingActionFeedback label = Feedback(Common.ActionFeedbackType.DESTRUCTION_TREE);
		// Each feedback group has its own title colour and background. A tree destruction uses the
		// Destruction background, and a near miss uses Attention.
		Assert.Equal((Color)new Color32(219, 133, 255, 255), Title(label).color);
		Assert.Equal("Destruction", ActiveBackgrounds(label));
		ObjectPoolManager.Instance.ReturnGameObject(label.gameObject);

		label = Feedback(Common.ActionFeedbackType.NEARMISS);
		Assert.Equal((Color)new Color32(114, 255, 0, 255), Title(label).color);
		Assert.Equal("Near Miss!Attention", Title(label).text + ActiveBackgrounds(label));
		ObjectPoolManager.Instance.ReturnGameObject(label.gameObject);

		// The pool hands the same label out again.
		label = Feedback(Common.ActionFeedbackType.NONE);
		// Type NONE leaves the text and background from the label's previous use unchanged.
		Assert.Equal("Near Miss!Attention", Title(label).text + ActiveBackgrounds(label));
	}

	#endregion
}
