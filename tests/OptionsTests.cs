/*
 * Tests for the lobby's options window that call its public methods and then read the scene: label
 * texts, icon sprites, active flags, and static engine state in QualitySettings, MasterAudio,
 * LocalizationManager and the Google Play platform. The path helpers resolve children of whatever
 * LobbyOption the scene holds at the moment of the call, so they keep working after Reload. Saving
 * is proven by a fixed sequence: change a setting, overwrite the live engine value by hand,
 * reload, and see the saved value come back. Coupon tests either point WEB_HOSTS at a local
 * CouponServer or register a bonus code, wait on CouponInProgress where the request is
 * asynchronous, and read the outcome through Modal, which also dismisses the dialogue.
 */
using System;
using DarkTonic.MasterAudio;
using GooglePlayGames;
using I2.Loc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using WebServices;
using Xunit;

/// <summary>The lobby's options panel: graphic, sound, control, language, coupons, links and Google Play.</summary>
public class OptionsTests : SceneTest
{
	public OptionsTests()
	{
		// Every test starts with the network reported reachable and no host override, so a test
		// that sets WEB_HOSTS or cuts the network cannot affect the next one. One frame then runs
		// before the test body.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Environment.SetEnvironmentVariable("WEB_HOSTS", null);
		Frames(1);
	}

	/// <summary>The scene's options window (a reload builds a new one).</summary>
	private static LobbyOption Option
	{
		// Looked up on every access rather than cached, so no reference from before a Reload is
		// ever reused.
		get { return UnityEngine.Object.FindObjectOfType<LobbyOption>(); }
	}

	private static CoreManager Core
	{
		get { return CoreManager.Instance; }
	}

	/// <summary>
	/// Paths are relative to the options window. Transform.Find returns null for a path that does
	/// not exist, so Open, Text and Icon throw NullReferenceException on a mistyped path.
	/// </summary>
	private static Transform Find(string path)
	{
		return Option.transform.Find(path);
	}

	/// <summary>
	/// Uses activeSelf, so it reports the child's own flag even when a parent is hidden.
	/// </summary>
	private static bool Open(string path)
	{
		return Find(path).gameObject.activeSelf;
	}

	private static string Text(string path)
	{
		return Find(path).GetComponent<TextMeshProUGUI>().text;
	}

	private static Sprite Icon(string path)
	{
		return Find(path).GetComponent<Image>().sprite;
	}

	/// <summary>The open modal's message, closed with OK as the player would; null when none is open.</summary>
	private static string Modal()
	{
		Transform root = UIManager.Instance.ModalDialogue.transform;
		if (!UIManager.Instance.ModalDialogue.IsOpenedDialogue())
		{
			return null;
		}
		string text = root.Find("Dialogue/Question").GetComponent<TextMeshProUGUI>().text;
		// The text is read before OK is invoked, because the click closes the dialogue. Closing it
		// here means the next Modal call sees only a dialogue opened after this one.
		root.Find("Dialogue/OK Panel/OK").GetComponent<Button>().onClick.Invoke();
		return text;
	}

	/// <summary>
	/// Only fills the field. The test then calls UseHACoupon or UseYtopCoupon itself, so it can
	/// check state between the two steps.
	/// </summary>
	private static void EnterCoupon(string code)
	{
		Option.ShowCouponPanel();
		Find("Coupon/Panel/Input").GetComponent<TMP_InputField>().text = code;
	}

	[Fact]
	public void ThePanelOpensWithTheSavedOptionsAndClosesOnePanelAtATime()
	{
		Assert.False(Option.IsOpenPanel());
		Option.ShowPanel();
		Assert.True(Option.IsOpenPanel());
		// These are the defaults with no saved options: quality level 1 ("Medium",
		// GraphicSprites[1]), music and effects on, touch control checked.
		Assert.Equal("Medium", Text("Options/Panel/Graphic/Quality/Text"));
		Assert.Same(Option.GraphicSprites[1], Icon("Options/Panel/Graphic/Quality/Icon"));
		Assert.Equal("Music\nOn", Text("Options/Panel/Sound/BGM/Text"));
		Assert.Same(ResourceManager.Instance.SFXOnSprite, Icon("Options/Panel/Sound/SFX/Icon"));
		Assert.True(Open("Options/Panel/Control/Touch/Check"));
		Assert.False(Open("Options/Panel/Control/Joystick/Check"));

		Option.ShowStaffPanel();
		Option.ShowLanguagePanel();
		Option.ShowCouponPanel();
		// Each call closes exactly one panel in a fixed order: staff, then language, then coupon,
		// then the options panel itself. It is not last-opened-first-closed, since coupon was
		// shown last but closes third.
		Option.HidePanelAutomatically();
		Assert.False(Open("Staff"));
		Assert.True(Open("Language"));
		Option.HidePanelAutomatically();
		Assert.False(Open("Language"));
		Assert.True(Open("Coupon"));
		Option.HidePanelAutomatically();
		Assert.False(Open("Coupon"));
		Assert.True(Option.IsOpenPanel());
		Option.HidePanelAutomatically();
		Assert.False(Option.IsOpenPanel());

		// Closing the panel closes the staff and language panels with it.
		Option.ShowPanel();
		Option.ShowStaffPanel();
		Option.ShowLanguagePanel();
		Option.HidePanel();
		Assert.False(Option.IsOpenPanel() || Open("Staff") || Open("Language"));
	}

	[Fact]
	public void GraphicQualityGoesRoundItsThreeLevelsAndIsSaved()
	{
		QualitySettings.SetQualityLevel(0);
		Option.ShowPanel();
		Assert.Equal("Low", Text("Options/Panel/Graphic/Quality/Text"));
		// The loop starts from level 0 and each toggle steps to (level + 1) % 3. So 0→1 is
		// "Medium", 1→2 is "High", 2→0 is "Low", and the icon index always equals the level.
		string[] labels = { "Medium", "High", "Low" };
		for (int i = 0; i < 3; ++i)
		{
			Option.ToggleGraphicQuality();
			Assert.Equal((i + 1) % 3, QualitySettings.GetQualityLevel());
			Assert.Equal(labels[i], Text("Options/Panel/Graphic/Quality/Text"));
			Assert.Same(Option.GraphicSprites[(i + 1) % 3], Icon("Options/Panel/Graphic/Quality/Icon"));
		}

		// A fourth toggle leaves level 1. Forcing the live level back to 0 before Reload proves
		// that the 1 read afterwards came from saved data.
		Option.ToggleGraphicQuality();
		QualitySettings.SetQualityLevel(0);
		Reload();
		Assert.Equal(1, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void MusicAndSoundEffectsToggleWithTheirLabelsAndIconsAndAreSaved()
	{
		// ToggleBGM drives MasterAudio.PlaylistsMuted and ToggleSFX drives MasterAudio.MixerMuted.
		// Each label is the name and the state joined by a newline.
		Option.ToggleBGM();
		Assert.True(MasterAudio.PlaylistsMuted);
		Assert.Equal("Music\nOff", Text("Options/Panel/Sound/BGM/Text"));
		Assert.Same(ResourceManager.Instance.BGMOffSprite, Icon("Options/Panel/Sound/BGM/Icon"));
		Option.ToggleSFX();
		Assert.True(MasterAudio.MixerMuted);
		Assert.Equal("Sound Effects\nOff", Text("Options/Panel/Sound/SFX/Text"));
		Assert.Same(ResourceManager.Instance.SFXOffSprite, Icon("Options/Panel/Sound/SFX/Icon"));

		// Both mutes are cleared by hand so that the muted state after Reload can only have come
		// from the saved options.
		MasterAudio.PlaylistsMuted = false;
		MasterAudio.MixerMuted = false;
		Reload();
		Assert.True(MasterAudio.PlaylistsMuted && MasterAudio.MixerMuted);

		Option.ToggleBGM();
		Assert.False(MasterAudio.PlaylistsMuted);
		Assert.Equal("Music\nOn", Text("Options/Panel/Sound/BGM/Text"));
		Assert.Same(ResourceManager.Instance.BGMOnSprite, Icon("Options/Panel/Sound/BGM/Icon"));
	}

	[Fact]
	public void TheControlTypeChosenIsCheckedAndSaved()
	{
		Option.ShowPanel();
		// The chosen control's button becomes non-interactable and the other becomes clickable
		// again. In saved data, joystick is stored as ControlOptionType 2 and touch as 1.
		Option.OnClickControlJoystickButton();
		Assert.True(Open("Options/Panel/Control/Joystick/Check"));
		Assert.False(Open("Options/Panel/Control/Touch/Check"));
		Assert.False(Find("Options/Panel/Control/Joystick").GetComponent<Button>().interactable);
		Assert.True(Find("Options/Panel/Control/Touch").GetComponent<Button>().interactable);
		Reload();
		Assert.Equal(2, Core.ControlOptionType);

		Option.OnClickControlTouchButton();
		Assert.True(Open("Options/Panel/Control/Touch/Check"));
		Assert.False(Open("Options/Panel/Control/Joystick/Check"));
		Assert.Equal(1, Core.ControlOptionType);
	}

	[Fact]
	public void ALanguageSetRelabelsTheOpenPanelIsSavedAndClosesItsPanel()
	{
		Option.ShowPanel();
		// Music is muted first so the relabelled text must reflect the current state and not just
		// a new translation.
		Option.ToggleBGM();
		Option.ShowLanguagePanel();
		Option.SetLanguage("Korean");
		Assert.Equal("Korean", LocalizationManager.CurrentLanguage);
		Assert.False(Open("Language"));
		// The option names are translated, but the On/Off part stays in English, as the music and
		// effects labels below show.
		Assert.Equal("중간", Text("Options/Panel/Graphic/Quality/Text"));
		Assert.Equal("음악\nOff", Text("Options/Panel/Sound/BGM/Text"));
		Assert.Equal("효과음\nOn", Text("Options/Panel/Sound/SFX/Text"));

		// English is forced before Reload; getting Korean back proves the language choice was
		// saved.
		LocalizationManager.CurrentLanguage = "English";
		Reload();
		Assert.Equal("Korean", LocalizationManager.CurrentLanguage);
		// CurrentLanguage is static, so it is reset here or later tests would read Korean labels.
		LocalizationManager.CurrentLanguage = "English";
	}

	[Fact]
	public void AnHACouponGivesItsStarsAndLikesOnceAndAnUnknownOneIsRefused()
	{
		using (CouponServer server = new CouponServer())
		{
			// Maps the coupon service's host name to the local server. The constructor clears this
			// for the next test.
			Environment.SetEnvironmentVariable("WEB_HOSTS", "couponsystems.kr=" + server.Address);
			server.Register("HA 2024", ("STAR", 100), ("LIKE", 2500));
			int star = Core.Star;
			int like = Core.Like;

			EnterCoupon("HA 2024");
			// While the request is pending, the waiting cover is shown and the options coupon
			// button is disabled, so a second request cannot start. Until then blocks until the
			// reply has been handled.
			Option.UseHACoupon();
			Assert.True(Option.CouponInProgress);
			Assert.True(Open("Coupon/Waiting Cover"));
			Assert.False(Find("Options/Panel/Coupon").GetComponent<Button>().enabled);
			Until(() => !Option.CouponInProgress);

			// N0 inserts the current culture's group separator, for example 2500 becomes "2,500"
			// under en-US.
			Assert.Equal("Star 100 & Like " + 2500.ToString("N0"), Modal());
			// The server records which UUID redeemed the code, which must be this player's
			// Core.UUID.
			Assert.Equal(Core.UUID, server.UsedBy("HA 2024"));
			Assert.False(Open("Coupon/Waiting Cover"));
			Assert.Equal("", Find("Coupon/Panel/Input").GetComponent<TMP_InputField>().text);
			// Star and Like are compared after Reload, so the test checks the saved reward, not
			// only the in-memory one.
			Reload();
			Assert.Equal(star + 100, Core.Star);
			Assert.Equal(like + 2500, Core.Like);

			Frames(1);
			EnterCoupon("HA 2024");
			Option.UseHACoupon();
			Until(() => !Option.CouponInProgress);
			// A refusal shows the server's own message word for word. The unchanged Star total
			// afterwards shows that neither refusal granted anything.
			Assert.Equal(CouponServer.UsedCoupon, Modal());
			EnterCoupon("NO SUCH COUPON");
			Option.UseHACoupon();
			Until(() => !Option.CouponInProgress);
			Assert.Equal(CouponServer.UnknownCoupon, Modal());
			Assert.Equal(star + 100, Core.Star);
		}
	}

	[Fact]
	public void ACouponLeftUnansweredForTenSecondsEndsInTheConnectionError()
	{
		EnterCoupon("HA 2024");
		Option.UseHACoupon();
		// At 9.9 s the request is still pending, the cover is up and no modal is open. After 0.2 s
		// more (10.1 s in total) the timeout has fired: the cover is down, the input is cleared
		// and the connection error is shown.
		Seconds(9.9f);
		Assert.True(Option.CouponInProgress);
		Assert.True(Open("Coupon/Waiting Cover"));
		Assert.Null(Modal());

		Seconds(0.2f);
		Assert.False(Option.CouponInProgress);
		Assert.False(Open("Coupon/Waiting Cover"));
		Assert.Equal("", Find("Coupon/Panel/Input").GetComponent<TMP_InputField>().text);
		Assert.Equal("Please check your internet connection.", Modal());
	}

	[Fact]
	public void AnEmptyCodeDoesNothingAndWithoutInternetNoCouponIsTried()
	{
		YtopApi.RegisterBonusCode("YTOP BONUS");
		int star = Core.Star;
		// An empty code makes both use methods return without opening any modal, even though a
		// valid bonus code is registered.
		EnterCoupon("");
		Option.UseHACoupon();
		Option.UseYtopCoupon();
		Assert.Null(Modal());

		try
		{
			// With no network, both coupon kinds fail at once with the connection message.
			// CouponInProgress never turns on and no reward is given. The finally block restores
			// reachability because it is static.
			Application.internetReachability = NetworkReachability.NotReachable;
			EnterCoupon("YTOP BONUS");
			Option.UseYtopCoupon();
			Assert.Equal("Please check your internet connection.", Modal());
			Option.UseHACoupon();
			Assert.Equal("Please check your internet connection.", Modal());
			Assert.False(Option.CouponInProgress);
			Assert.Equal(star, Core.Star);
		}
		finally
		{
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}
	}

	[Fact]
	public void AYtopBonusCodeGivesItsRewardAndAnyOtherCodeIsRefused()
	{
		YtopApi.RegisterBonusCode("YTOP BONUS");
		int star = Core.Star;
		int like = Core.Like;

		EnterCoupon("YTOP BONUS");
		Option.UseYtopCoupon();
		// A Ytop code is answered without waiting: 2500 stars and 112500 likes, shown with
		// <sprite=0> and <sprite=1> and N0 formatting, then confirmed as saved after Reload.
		Assert.Equal("The coupon was used.\nYou received <sprite=0> " + 2500.ToString("N0") + ", <sprite=1> " + 112500.ToString("N0") + ".", Modal());
		Reload();
		Assert.Equal(star + 2500, Core.Star);
		Assert.Equal(like + 112500, Core.Like);

		EnterCoupon("YTOP OTHER");
		Option.UseYtopCoupon();
		Assert.Equal("This coupon cannot be used.", Modal());
		Assert.Equal(star + 2500, Core.Star);
	}

	[Fact]
	public void TheThreeLinksOpenTheirPages()
	{
		// The recorded URL list is cleared so that exactly these three clicks are checked, in
		// click order.
		Application.OpenedURLs.Clear();
		Option.OnClickFacebookPage();
		Option.OnClickTwitter();
		Option.OnClickTumblr();
		Assert.Equal(new[] { "https://www.facebook.com/examplestudio/", "https://twitter.com/ExampleStudio", "https://examplestudio.example/" },
			Application.OpenedURLs);
	}

	[Fact]
	public void GooglePlaySignsInAndOutAndItsBoardsAskToSignInFirst()
	{
		PlayGamesPlatform games = PlayGamesPlatform.Instance;
		Assert.Same(games, Social.Active);

		// Before SignInAnswer is set to true, neither login nor either board call authenticates,
		// and no board UI is shown.
		Option.LoginGooglePlay();
		Option.ShowAchievementsUI();
		Option.ShowLeaderBoardUI();
		Assert.False(games.authenticated);
		Assert.Equal(0, games.AchievementsUIShown + games.LeaderboardUIShown);

		// Once sign-in succeeds, asking for a board signs in first and then shows it.
		games.SignInAnswer = true;
		Option.ShowAchievementsUI();
		Assert.True(games.authenticated);
		Assert.Equal(1, games.AchievementsUIShown);
		Option.ShowLeaderBoardUI();
		Assert.Equal(1, games.LeaderboardUIShown);

		// LoginGooglePlay flips the state: while signed in it signs out, and the next board
		// request signs in again. Two calls in a row therefore end signed in.
		Option.LoginGooglePlay();
		Assert.False(games.authenticated);
		Option.ShowLeaderBoardUI();
		Assert.True(games.authenticated);
		Assert.Equal(2, games.LeaderboardUIShown);
		Option.LoginGooglePlay();
		Option.LoginGooglePlay();
		Assert.True(games.authenticated);
	}

	[Fact]
	public void TheLocalizationCallbacksRewriteTheTextForTheCurrentOptions()
	{
		// When MainTranslation is empty, the callbacks leave it empty.
		Localize.MainTranslation = "";
		Option.OnModifyLocalizationGraphicQuality();
		Option.OnModifyLocalizationSoundMusic();
		Assert.Equal("", Localize.MainTranslation);

		// A non-empty translation is replaced with text built from the current option state: level
		// 2 gives "High", unmuted playlists give "Music\nOn", and a muted mixer gives "Sound
		// Effects\nOff".
		Localize.MainTranslation = "?";
		QualitySettings.SetQualityLevel(2);
		Option.OnModifyLocalizationGraphicQuality();
		Assert.Equal("High", Localize.MainTranslation);
		Option.OnModifyLocalizationSoundMusic();
		Assert.Equal("Music\nOn", Localize.MainTranslation);
		MasterAudio.MixerMuted = true;
		Option.OnModifyLocalizationSoundSFX();
		Assert.Equal("Sound Effects\nOff", Localize.MainTranslation);
		MasterAudio.MixerMuted = false;
	}
}
