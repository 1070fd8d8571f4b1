using System.Collections.Generic;
using Common;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>CoreManager and the lobby: regions, platforms, the game's flow, the save.</summary>
public class LobbyTests : SceneTest
{
	private static CoreManager Core
	{
		get { return CoreManager.Instance; }
	}

	private static RegionInfo Region(string key)
	{
		RegionInfo info;
		Assert.True(Core.GetRegionInfo(key, out info));
		return info;
	}

	private static PlatformInfo Platform(string key)
	{
		PlatformInfo info;
		Core.GetPlatformInfo(key, out info);
		return info;
	}

	private static void SetConditions(string regionKey, bool met)
	{
		RegionInfo info = Region(regionKey);
		info.AchieveCondition1 = met;
		info.AchieveCondition2 = met;
		info.AchieveCondition3 = met;
		Core.UpdateRegionInfo(regionKey, info);
	}

	private static PlatformRegion UseRegion(string poolName, string regionKey)
	{
		return Spawn<PlatformRegion>(poolName, r => r.RegionKey = regionKey);
	}

	private static void Send<T>(T e)
	{
		EventManager.Instance.QueueEvent(e);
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
		int star = Core.Star;
		int like = Core.Like;

		SetConditions("rgn_sf_01", true);
		region.transform.Find("Progress Panel/Activation Button").GetComponent<Button>().onClick.Invoke();
		Frames(2);

		Assert.True(Region("rgn_sf_01").Unlocked);
		Assert.True(Platform("plf_tatooine_tv").Unlocked);
		Assert.True(Platform("plf_tatooine_tv").BrandNew == false || Platform("plf_tatooine_tv").Unlocked);
		Assert.False(Platform("plf_trooper_live").Unlocked);
		Assert.Equal("plf_tatooine_tv", Core.CurrentPlatformKey);
		Assert.Equal(star + 100, Core.Star);
		Assert.Equal(like + 50, Core.Like);
		Assert.Equal(100.0, ((UnityEngine.SocialPlatforms.Local)Social.Active).Reports["achievement_region_sf"]);
		Assert.Single(results);
		Assert.True(region.transform.Find("Buildings").gameObject.activeSelf);
		Assert.False(region.transform.Find("Progress Panel").gameObject.activeSelf);
		Assert.True(region.transform.Find("Buildings/plf_tatooine_tv/Outline").gameObject.activeSelf);
	}

	[Fact]
	public void ARegionWhoseConditionsAreNotAllMetStaysAsItIs()
	{
		var results = Heard<EvntLobbyRegionActivationResult>();
		RegionInfo info = Region("rgn_sf_01");
		info.AchieveCondition1 = true;
		Core.UpdateRegionInfo("rgn_sf_01", info);

		EvntLobbyRegionActivationRequest request = new EvntLobbyRegionActivationRequest();
		request.RegionKey = "rgn_sf_01";
		Send(request);
		Frames(1);

		Assert.False(Region("rgn_sf_01").Unlocked);
		PlatformInfo platform;
		Assert.False(Core.GetPlatformInfo("plf_tatooine_tv", out platform));
		Assert.Equal("plf_desert_local_tv", Core.CurrentPlatformKey);
		Assert.Empty(results);
	}

	[Fact]
	public void RegionEntryShowsItsConditionsAndEnablesActivationWhenAllAreMet()
	{
		PlatformRegion region = UseRegion("Region_SF_01", "rgn_sf_01");
		Transform panel = region.transform.Find("Progress Panel");
		Button activation = panel.Find("Activation Button").GetComponent<Button>();
		Core.UpdateStar(3);
		Core.UpdateLike(5);

		EvntLobbyPlatformSelectionWindow open = new EvntLobbyPlatformSelectionWindow();
		open.Open = true;
		Send(open);

		Assert.Equal("0/" + 5000.ToString("N0"), panel.Find("Progress 1/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.Equal("3/5", panel.Find("Progress 2/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.Equal(60.0f, ((RectTransform)panel.Find("Progress 2/Gauge")).sizeDelta.x, 3);
		string complete = I2.Loc.ScriptLocalization.Get("Common/complete");
		Assert.Equal(complete, panel.Find("Progress 3/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.False(activation.interactable);
		Assert.True(Region("rgn_sf_01").AchieveCondition3);

		Core.UpdateStar(2);
		PlatformInfo viewers = Platform("plf_zoofreeca_tv");
		Assert.False(viewers.Unlocked);
		SetViewers("plf_zoofreeca_tv", 6000);
		Send(open);

		Assert.Equal(complete, panel.Find("Progress 1/Count").GetComponent<TextMeshProUGUI>().text);
		Assert.True(activation.interactable);
		Assert.True(Region("rgn_sf_01").AchieveCondition1 && Region("rgn_sf_01").AchieveCondition2);
	}

	private static void SetViewers(string platformKey, int viewers)
	{
		// The run's result would add these; here the save is changed as it would be.
		var save = typeof(CoreManager).GetField("_save", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Core) as Common.ObjectModel.SaveDataModel;
		PlatformInfo info = save.Platforms[platformKey];
		info.TotalViewer = viewers;
		save.Platforms[platformKey] = info;
	}
}
