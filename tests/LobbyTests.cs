/*
 * Drives the CoreManager singleton and the lobby scene objects through button clicks, pointer
 * calls and queued events, then checks region and platform unlocks, currencies, and the JSON save
 * kept under the "SaveData" PlayerPrefs key. The helpers read region and platform info from Core,
 * force a region's three conditions, and rewrite the stored JSON before a reload so a test can
 * begin from an edited save. Events are queued through EventManager and followed by at least one
 * frame before any assertion. Each fact starts from the new-player state that the first fact
 * checks.
 */
using System.Collections.Generic;
using Common;
using Common.ObjectModel;
using DarkTonic.MasterAudio;
using Newtonsoft.Json;
using UnityEngine.Advertisements;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>CoreManager and the lobby: regions, platforms, the game's flow, the save.</summary>
public class LobbyTests : SceneTest
{
	private static CoreManager Core
	{
		// The getter reads CoreManager.Instance on every access, so after a Reload it returns
		// whatever instance is current then.
		get { return CoreManager.Instance; }
	}

	private static RegionInfo Region(string key)
	{
		RegionInfo info;
		// The lookup's result is asserted, so an unknown region key fails the test at once instead
		// of handing back an unset RegionInfo.
		Assert.True(Core.GetRegionInfo(key, out info));
		return info;
	}

	private static PlatformInfo Platform(string key)
	{
		PlatformInfo info;
		// Unlike Region, the lookup's result is ignored: an unknown key returns whatever
		// GetPlatformInfo left in the out value.
		Core.GetPlatformInfo(key, out info);
		return info;
	}

	private static void SetConditions(string regionKey, bool met)
	{
		RegionInfo info = Region(regionKey);
		info.AchieveCondition1 = met;
		info.AchieveCondition2 = met;
		info.AchieveCondition3 = met;
		// Every flag gets the same value, and the changed info must be passed back through
		// UpdateRegionInfo for Core to see it.
		Core.UpdateRegionInfo(regionKey, info);
	}

	private static SaveDataModel SavedData()
	{
		// Reads only what was last written to PlayerPrefs, not Core's live values, so callers save
		// or finish a game flow first.
		return JsonConvert.DeserializeObject<SaveDataModel>(PlayerPrefs.GetString("SaveData"));
	}

	/// <summary>
	/// The same player comes back with the save changed as an earlier session left it.
	/// </summary>
	private static void EditSave(System.Action<SaveDataModel> change)
	{
		// Saving first makes the stored JSON match Core's current state, so the edit applies to it
		// and not to an older or missing save.
		Core.SaveData();
		SaveDataModel save = SavedData();
		change(save);
		PlayerPrefs.SetString("SaveData", JsonConvert.SerializeObject(save));
		// The edited JSON is written back before the reload so that Core loads it as the returning
		// player's save.
		Reload();
	}

	private static PlatformRegion UseRegion(string poolName, string regionKey)
	{
		// The region key is set in the spawn's setup action, so the entry is built for that
		// region.
		return Spawn<PlatformRegion>(poolName, r => r.RegionKey = regionKey);
	}

	private static void Send<T>(T e)
	{
		EventManager.Instance.QueueEvent(e);
		// One frame passes so the queued event is handled before the caller asserts.
		Frames(1);
	}

	[Fact]
	public void ANewPlayerStartsInTheFirstRegionOnItsFirstPlatform()
	{
		Assert.False(string.IsNullOrEmpty(Core.UUID));
		Assert.True(Region("rgn_desert_01").Unlocked);
		Assert.False(Region("rgn_sf_01").Unlocked);
		Assert.True(Platform("plf_desert_local_tv").Unlocked);
		Assert.False(Platform("plf_oasis_live").Unlocked);
		Assert.Equal("plf_desert_local_tv", Core.CurrentPlatformKey);
	}

	[Fact]
	public void ActivatingARegionUnlocksItRewardsAndShowsItsBuildings()
	{
		var results = Heard<EvntLobbyRegionActivationResult>();
		PlatformRegion region = UseRegion("Region_SF_01", "rgn_sf_01");
		Assert.False(region.transform.Find("Buildings").gameObject.activeSelf);
		// Star and Like are read here so that the reward can be checked as a difference: 100 stars
		// and 50 likes.
		int star = Core.Star;
		int like = Core.Like;
		// The achievement report reaches Play Games (activated at start) once the player has signed in.
		Frames(1);
		GooglePlayGames.PlayGamesPlatform.Instance.SignInAnswer = true;
		Social.localUser.Authenticate(null);

		// Until the window opens, the button is on as the prefab left it: a request with conditions
		// unmet changes nothing.
		Button activation = region.transform.Find("Progress Panel/Activation Button").GetComponent<Button>();
		// With conditions unmet the click must change nothing, and no activation result may be
		// heard.
		Assert.True(activation.interactable);
		activation.onClick.Invoke();
		Frames(2);
		Assert.False(Region("rgn_sf_01").Unlocked);
		Assert.False(Platform("plf_tatooine_tv").Unlocked);
		Assert.Equal(star, Core.Star);
		Assert.Empty(results);

		// With all three conditions forced true, the same click unlocks the region, its first
		// platform and the rewards.
		SetConditions("rgn_sf_01", true);
		activation.onClick.Invoke();
		Frames(2);

		Assert.True(Region("rgn_sf_01").Unlocked);
		Assert.True(Platform("plf_tatooine_tv").Unlocked);
		Assert.False(Platform("plf_trooper_live").Unlocked);
		Assert.Equal("plf_tatooine_tv", Core.CurrentPlatformKey);
		Assert.Equal(star + 100, Core.Star);
		Assert.Equal(like + 50, Core.Like);
		// The achievement is reported at 100.0 only because the sign-in above succeeded.
		Assert.Equal(100.0, GooglePlayGames.PlayGamesPlatform.Instance.Reports["achievement_region_sf"]);
		Assert.Single(results);
		Assert.True(region.transform.Find("Buildings").gameObject.activeSelf);
		Assert.False(region.transform.Find("Progress Panel").gameObject.activeSelf);
		Assert.True(region.transform.Find("Buildings/plf_tatooine_tv/Outline").gameObject.activeSelf);

		// The same entry, reused for a locked region, shows its conditions again.
		ObjectPoolManager.Instance.ReturnGameObject(region.gameObject);
		region = UseRegion("Region_SF_01", "rgn_arcade_01");
		Assert.True(region.transform.Find("Progress Panel").gameObject.activeSelf);
		Assert.False(region.transform.Find("Buildings").gameObject.activeSelf);
	}

	[Fact]
	public void RegionEntryShowsItsConditionsAndEnablesActivationWhenAllAreMet()
	{
		PlatformRegion region = UseRegion("Region_SF_01", "rgn_sf_01");
		Transform panel = region.transform.Find("Progress Panel");
		Button activation = panel.Find("Activation Button").GetComponent<Button>();
		// UpdateStar and UpdateLike add to the current totals; the star count then reads 3 of 5
		// and the like condition is already met.
		Core.UpdateStar(3);
		Core.UpdateLike(5);

		EvntLobbyPlatformSelectionWindow open = new EvntLobbyPlatformSelectionWindow();
		open.Open = true;
		Send(open);

		// "N0" formatting follows the current culture, so the separator in 5000 is built the same
		// way on both sides.
		Assert.Equal("0/" + 5000.ToString("N0"), panel.Find("Progress 1/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.Equal("3/5", panel.Find("Progress 2/Count").GetComponent<TextMeshProUGUI>().text);
		// Three of five stars gives a gauge width of 60, compared to three decimal places.
		Assert.Equal(60.0f, ((RectTransform)panel.Find("Progress 2/Gauge")).sizeDelta.x, 3);
		string complete = I2.Loc.ScriptLocalization.Get("Common/complete");
		Assert.Equal(complete, panel.Find("Progress 3/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.False(activation.interactable);
		Assert.True(Region("rgn_sf_01").AchieveCondition3);

		// Adding 2 to the earlier 3 reaches the 5 shown above, and the saved viewer total of 6000
		// passes the 5000 target.
		Core.UpdateStar(2);
		EditSave(save =>
		{
			PlatformInfo viewers = save.Platforms["plf_zoofreeca_tv"];
			viewers.TotalViewer = 6000;
			save.Platforms["plf_zoofreeca_tv"] = viewers;
		});
		// A fresh entry is spawned after the reload and gets the window's open event again before
		// its panel is read.
		region = UseRegion("Region_SF_01", "rgn_sf_01");
		panel = region.transform.Find("Progress Panel");
		Send(open);

		Assert.Equal(complete, panel.Find("Progress 1/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.True(panel.Find("Activation Button").GetComponent<Button>().interactable);
		Assert.True(Region("rgn_sf_01").AchieveCondition1 && Region("rgn_sf_01").AchieveCondition2);
	}


	private static PlatformBuilding Building(PlatformRegion region, string key)
	{
		return region.transform.Find("Buildings/" + key).GetComponent<PlatformBuilding>();
	}

	private static bool Active(PlatformBuilding building, string part)
	{
		return building.transform.Find(part).gameObject.activeSelf;
	}

	[Fact]
	public void BuildingsShowTheirStateAndFollowSelectionActivationAndTheWindow()
	{
		var selected = Heard<EvntInputSelectPlatform>();
		PlatformRegion region = UseRegion("Region_Desert_01", "rgn_desert_01");
		PlatformBuilding current = Building(region, "plf_desert_local_tv");
		PlatformBuilding locked = Building(region, "plf_oasis_live");

		// Refreshed as the region comes up: the brand-new current platform plays and is touched.
		Assert.False(Active(current, "Lock"));
		Assert.True(Active(locked, "Lock"));
		Assert.True(Active(current, "Outline"));
		Assert.False(Active(locked, "Outline"));
		Assert.True(Active(current, "Selection"));
		Assert.Equal("0%", current.transform.Find("Progress/Gauge/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.False(Active(locked, "Progress"));
		Assert.True(current.GetComponent<Animator>().GetBool("Activate"));
		Assert.False(Platform("plf_desert_local_tv").BrandNew);
		Assert.Contains("Platform_Selection", MasterAudio.RequestedSounds);

		// Only an unlocked building turns a click into a select input carrying its platform key.
		current.OnPointerClick(null);
		Frames(1);
		Assert.Equal("plf_desert_local_tv", Assert.Single(selected).DataKey);

		// A click on the locked building raises no select input; instead the modal dialogue names
		// the 3000 viewers needed on the previous platform.
		locked.OnPointerClick(null);
		Frames(1);
		Assert.Single(selected);
		Assert.Equal("Reach " + 3000.ToString("N0") + " viewers on Desert Local TV\nto open this platform.",
			UIManager.Instance.ModalDialogue.transform.Find("Dialogue/Question").GetComponent<TextMeshProUGUI>().text);

		// Selection follows the select event even onto a locked platform, and it moves off the
		// building that had it.
		EvntLobbyPlatformSelect select = new EvntLobbyPlatformSelect();
		select.PlatformKey = "plf_oasis_live";
		Send(select);
		Assert.False(Active(current, "Selection"));
		Assert.True(Active(locked, "Selection"));

		EvntLobbyPlatformActivate activate = new EvntLobbyPlatformActivate();
		activate.PlatformKey = "plf_oasis_live";
		// Activation moves the current platform, the outline and the active sign to the activated
		// building.
		Send(activate);
		Assert.Equal("plf_oasis_live", Core.CurrentPlatformKey);
		Assert.False(Active(current, "Outline"));
		Assert.True(Active(locked, "Active Sign"));

		EvntLobbyPlatformSelectionWindow close = new EvntLobbyPlatformSelectionWindow();
		close.Open = false;
		// Closing the window clears that building's selection and its sign.
		Send(close);
		Assert.False(Active(locked, "Selection"));
		Assert.False(Active(locked, "Sign"));
	}

	[Fact]
	public void AnInfoBuildingIsResetOnEveryUse()
	{
		// The setup turns every part on except Active Sign, the reverse of what is asserted, so
		// the assertions pass only if the building sets its own parts when used.
		PlatformInfoBuilding building = Spawn<PlatformInfoBuilding>("Platform_Info_Building_01", b =>
		{
			foreach (Transform part in b.transform)
			{
				part.gameObject.SetActive(part.name != "Active Sign");
			}
		});
		GameObject go = building.gameObject;

		Assert.True(go.transform.Find("Active Sign").gameObject.activeSelf);
		foreach (string part in new[] { "Selection", "Outline", "Lock", "Sign" })
		{
			Assert.False(go.transform.Find(part).gameObject.activeSelf);
		}
	}

	[Fact]
	public void GameStartPutsTheVehicleInAndTheReturnTakesItOut()
	{
		// Event instances are reused once delivered, so the phases are noted as they arrive.
		List<EvntGameStartProcess.PhaseType> starts = new List<EvntGameStartProcess.PhaseType>();
		List<EvntGameReturnToLobbyProcess.PhaseType> returns = new List<EvntGameReturnToLobbyProcess.PhaseType>();
		// The listeners copy each phase as it arrives, because the event objects are reused later.
		EventManager.Instance.AddListener<EvntGameStartProcess>(e => starts.Add(e.Phase));
		EventManager.Instance.AddListener<EvntGameReturnToLobbyProcess>(e => returns.Add(e.Phase));
		Frames(1);

		Core.StartGame();
		Frames(1);
		// Only the last start phase is checked; by then the default vehicle is in play and its HUD
		// is filled.
		Assert.Equal(EvntGameStartProcess.PhaseType.Done, starts[starts.Count - 1]);
		Assert.Equal("vhc_Golem_01", GameManager.Instance.VehicleController.DataKey);
		// The HUD is found as the parent of the modal dialogue.
		Transform hud = UIManager.Instance.ModalDialogue.transform.parent;
		Assert.Equal("100/100", hud.Find("Health Bar/Text").GetComponent<TextMeshProUGUI>().text);
		Assert.Contains("km/h", hud.Find("Debug Vehicle Panel/Information/Speed").GetComponent<TextMeshProUGUI>().text);

		GameObject vehicle = GameManager.Instance.PlayerVehicle;
		// The return runs without a frame: its first phase, PreOut, is already recorded, and the
		// old vehicle object is only deactivated, not destroyed.
		Core.ReturnToLobby();
		Assert.Equal(EvntGameReturnToLobbyProcess.PhaseType.PreOut, returns[0]);
		Assert.Null(GameManager.Instance.PlayerVehicle);
		Assert.False(vehicle.activeSelf);
	}

	[Fact]
	public void AGameOverProgressesDeliveryAndTheDailyMissionAndRedeemsTheRunsCoins()
	{
		var delivery = Heard<EvntLobbyDeliveryProgress>();
		var missions = Heard<EvntLobbyDailyMissionCreated>();
		var redeemed = Heard<EvntGameEndRedeemProcess>();
		Core.StartGame();

		// Two star coins, 10 and 20, add up to the 30 stars saved at the end; the single like coin
		// gives 7.
		foreach (int amount in new[] { 10, 20 })
		{
			EvntGameObtainMoneyParticle coin = new EvntGameObtainMoneyParticle();
			coin.Type = MoneyType.Star;
			coin.Amount = amount;
			EventManager.Instance.QueueEvent(coin);
		}
		EvntGameObtainMoneyParticle like = new EvntGameObtainMoneyParticle();
		like.Type = MoneyType.Like;
		like.Amount = 7;
		EventManager.Instance.QueueEvent(like);
		GameManager.Instance.RequestShowResult();
		// Three frames let the result request go through delivery, the daily mission and the
		// redeem before the save is read.
		Frames(3);

		Assert.Equal(1, Assert.Single(delivery).Progress);
		Assert.Single(missions);
		Assert.Single(redeemed);
		Assert.Equal(30, SavedData().Star);
		Assert.Equal(7, SavedData().Like);
		Assert.Equal(1, SavedData().DailyMissionTryCount);

		// The same day's next game counts for the same mission.
		Core.StartGame();
		GameManager.Instance.RequestShowResult();
		Frames(3);
		Assert.Single(missions);
		Assert.Equal(2, SavedData().DailyMissionTryCount);
		Assert.Equal(2, delivery[1].Progress);
		Assert.Equal(30, Core.Star);
	}

	[Fact]
	public void TheRevivalAdIsShownAndOnlyAWatchedOneRevives()
	{
		var revivals = Heard<EvntGameRevivalProcess>();
		EvntGameRevivalProcess start = new EvntGameRevivalProcess();
		start.Phase = EvntGameRevivalProcess.PhaseType.Start;
		Send(start);
		Frames(2);
		// With no rewarded video ready the revival never reaches Check_Success.
		Assert.DoesNotContain(revivals, e => e.Phase == EvntGameRevivalProcess.PhaseType.Check_Success);

		Advertisement.SetReady("rewardedVideo", true);
		try
		{
			start = new EvntGameRevivalProcess();
			start.Phase = EvntGameRevivalProcess.PhaseType.Start;
			Send(start);
			Frames(2);
			Assert.Equal(EvntGameRevivalProcess.PhaseType.Check_Success, revivals[revivals.Count - 1].Phase);
		}
		finally
		{
			// The ad is marked not ready again even if the assertion fails, so later facts start
			// without a ready ad.
			Advertisement.SetReady("rewardedVideo", false);
		}
	}

	[Fact]
	public void TheSelectedVehicleAndCurrencySurviveAReload()
	{
		// The UUID is kept to check that the same player is loaded back.
		string uuid = Core.UUID;
		EvntLobbySelectVehicle vehicle = new EvntLobbySelectVehicle();
		vehicle.VehicleData = new GameDataEditor.GDEVehicleData("vhc_Bumblebee_01");
		Send(vehicle);
		Core.UpdateStar(70);
		Core.UpdateLike(30);
		Core.SaveData();

		Reload();
		Assert.Equal(uuid, Core.UUID);
		Assert.Equal("vhc_Bumblebee_01", SavedData().CurrentVehicleKey);
		// The totals come back as exactly 70 and 30, so a new player starts both at zero.
		Assert.Equal(70, Core.Star);
		Assert.Equal(30, Core.Like);
	}
}
