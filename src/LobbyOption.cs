/*
 * Runs the lobby options screen. On Awake it looks up its child objects by hierarchy path and
 * caches them. Public handlers wired to the UI change graphics quality, music and effect muting,
 * the control scheme, the language and coupon redemption; each change is persisted through
 * CoreManager and shown again by the matching Update method. The main panel is shown and hidden
 * through coroutines, while the language, staff and coupon sub-panels are switched directly.
 * Server coupon redemption is asynchronous: the request sets _couponInProgress and shows a waiting
 * cover, and either the response callback or a ten-second timeout in Update clears them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Text;
using TMPro;
using Newtonsoft.Json;
using Common.ObjectModel;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;

public class LobbyOption : MonoBehaviour
{
	/// <summary>
	/// Indexed by quality level 0 to 2; an index is used only when the array is long enough to hold
	/// it.
	/// </summary>
	public Sprite[] GraphicSprites;
	// Object
	private GameObject _options;
	private GameObject _languagePanel;
	private GameObject _staffPanel;
	private GameObject _couponPanel;

	/// <summary>
	/// The coupon entry inside the options panel, separate from the _couponPanel popup that holds
	/// the code input.
	/// </summary>
	private GameObject _couponButton;
	/// <summary>
	/// Shown over the coupon popup while a server request is pending.
	/// </summary>
	private GameObject _couponWaitingCover;
	private GameObject _controlTouchCheck;
	private GameObject _controlJoystickCheck;

	// Image
	private Image _imgGraphicIcon;
	private Image _imgBGMIcon;
	private Image _imgSFXIcon;

	// Button
	private Button _btnInputTouch;
	private Button _btnInputJoystick;
	private Button _btnCoupon;

	// InputField
	private TMP_InputField _inputCouponCode;

	// Text
	private TextMeshProUGUI _txtGraphicQuality;
	private TextMeshProUGUI _txtBGM;
	private TextMeshProUGUI _txtSFX;

	/// <summary>
	/// Set when a server coupon request is sent, cleared by HACouponResult or by the Update
	/// timeout; exposed read-only through CouponInProgress.
	/// </summary>
	private bool _couponInProgress;
	/// <summary>
	/// Seconds of frame time accumulated while a request is pending; reset to zero when a request
	/// starts and when it times out.
	/// </summary>
	private float _couponWaitTimer;

	public bool CouponInProgress
	{
		get { return _couponInProgress; }
	}

	/// <summary>
	/// A child that is not found leaves its field null, and the show, hide and update methods check
	/// for null before touching it.
	/// </summary>
	private void Awake()
	{
		Transform tempPanel = transform.Find("Options");
		if ( tempPanel != null ) { _options = tempPanel.gameObject; }

		Transform tempLanguage = transform.Find("Language");
		if ( tempLanguage != null ) { _languagePanel = tempLanguage.gameObject; }

		Transform tempStaff = transform.Find("Staff");
		if ( tempStaff != null ) { _staffPanel = tempStaff.gameObject; }

		InitializeGraphicPanel();
		InitializeSoundPanel();
		InitializeControlPanel();
		InitializeCouponPanel();
	}

	private void Start()
	{
		// Activates the coupon entry, enables its Button component, then deactivates the entry
		// again, so it starts hidden but with the Button enabled.
		if ( _couponButton != null ) { _couponButton.SetActive( true ); }
		if ( _btnCoupon != null ) { _btnCoupon.enabled = true; }
		if ( _couponButton != null ) { _couponButton.SetActive( false ); }

		if ( _couponWaitingCover != null ) { _couponWaitingCover.SetActive( false ); }
	}

	private void Update()
	{
		// Frame times are summed until they pass 10 seconds (about 601 frames at 60 fps). The
		// request is then treated as a connection failure: the input is cleared, the cover is
		// hidden and a localized error is shown. The coupon Button stays disabled until
		// ShowCouponPanel enables it again.
		if ( _couponInProgress )
		{
			_couponWaitTimer += Time.deltaTime;
			if ( _couponWaitTimer > 10.0f )
			{
				_couponWaitTimer = 0.0f;
				_couponInProgress = false;

				if ( _inputCouponCode != null ) { _inputCouponCode.text = string.Empty; }
				if ( _couponWaitingCover != null ) { _couponWaitingCover.SetActive( false ); }

				string text = I2.Loc.ScriptLocalization.Get( "Common/internet_connection_error" );
				UIManager.Instance.ShowModalPanel( text, () => { } );
			}
		}
	}

	// ==================================================
	// Panel
	public void ShowPanel()
	{
		// Stops any running slide or fade so an earlier hide cannot finish after this show; this
		// also stops every other coroutine on this behaviour.
		StopAllCoroutines();
		StartCoroutine( BGFadeInProcess() );
		StartCoroutine( SlidePanel( true ) );

		// Every widget is refreshed from the live settings, since they may have changed while the
		// panel was closed.
		UpdateGraphicQualityButton( QualitySettings.GetQualityLevel() );
		UpdateBGMPanel();
		UpdateSFXPanel();

		UpdateControlPanel();
	}

	public void HidePanel()
	{
		// Sub-panels are closed first so reopening the options shows only the main panel.
		HideLanguagePanel();
		HideStaffPanel();

		StopAllCoroutines();
		StartCoroutine( BGFadeOutProcess() );
		StartCoroutine( SlidePanel( false ) );
	}

	public bool IsOpenPanel()
	{
		if ( _options != null )
		{
			return _options.activeInHierarchy;
		}
		return false;
	}

	/// <summary>
	/// Closes one layer per call, innermost first, in this order: staff, language, coupon, then the
	/// main panel. A back action can therefore call it repeatedly.
	/// </summary>
	public void HidePanelAutomatically()
	{
		if ( _staffPanel != null && _staffPanel.activeInHierarchy )
		{
			HideStaffPanel();
		}
		else if ( _languagePanel != null && _languagePanel.activeInHierarchy )
		{
			HideLanguagePanel();
		}
		else if ( _couponPanel != null && _couponPanel.activeInHierarchy )
		{
			HideCouponPanel();
		}
		else
		{
			HidePanel();
		}
	}

	// ==================================================
	// Graphic
	public void ToggleGraphicQuality()
	{
		// Cycles 0 to 1 to 2 and back to 0; for example level 2 gives 3, which is above 2 and
		// wraps to 0, and any higher level also wraps to 0.
		int newGraphicQuality = QualitySettings.GetQualityLevel() + 1;
		if ( newGraphicQuality > 2 )
		{
			newGraphicQuality = 0;
		}

		QualitySettings.SetQualityLevel( newGraphicQuality );
		UpdateGraphicQualityButton( newGraphicQuality );

		// The new level is applied and shown before it is persisted.
		CoreManager.Instance.SaveGraphicOption( newGraphicQuality );
	}

	private void InitializeGraphicPanel()
	{
		Transform tempTxtGraphicQuality = transform.Find( "Options/Panel/Graphic/Quality/Text" );
		if ( tempTxtGraphicQuality != null ) { _txtGraphicQuality = tempTxtGraphicQuality.GetComponent<TextMeshProUGUI>(); }

		Transform tempImgGraphicIcon = transform.Find( "Options/Panel/Graphic/Quality/Icon" );
		if ( tempImgGraphicIcon != null ) { _imgGraphicIcon = tempImgGraphicIcon.GetComponent<Image>(); }
	}

	/// <summary>
	/// A level outside 0 to 2 leaves both the label and the icon unchanged.
	/// </summary>
	private void UpdateGraphicQualityButton( int quality )
	{
		switch ( quality )
		{
			case 0:
				if ( _txtGraphicQuality != null ) { _txtGraphicQuality.SetText( I2.Loc.ScriptLocalization.Lobby.option_graphic_low ); }
				if ( _imgGraphicIcon != null && GraphicSprites != null && GraphicSprites.Length > 0 ) { _imgGraphicIcon.sprite = GraphicSprites[0]; }
				break;
			case 1:
				if ( _txtGraphicQuality != null ) { _txtGraphicQuality.SetText( I2.Loc.ScriptLocalization.Lobby.option_graphic_mid ); }
				if ( _imgGraphicIcon != null && GraphicSprites != null && GraphicSprites.Length > 1 ) { _imgGraphicIcon.sprite = GraphicSprites[1]; }
				break;
			case 2:
				if ( _txtGraphicQuality != null ) { _txtGraphicQuality.SetText( I2.Loc.ScriptLocalization.Lobby.option_graphic_high ); }
				if ( _imgGraphicIcon != null && GraphicSprites != null && GraphicSprites.Length > 2 ) { _imgGraphicIcon.sprite = GraphicSprites[2]; }
				break;
		}
	}

	// ==================================================
	// Sound
	public void ToggleBGM()
	{
		// PlaylistsMuted controls music. The flag is flipped, the widgets are refreshed, and the
		// new muted state is saved, where true means muted.
		bool bgm = MasterAudio.PlaylistsMuted;
		MasterAudio.PlaylistsMuted = !bgm;

		UpdateBGMPanel();
		CoreManager.Instance.SaveBGMOption( MasterAudio.PlaylistsMuted );
	}

	public void ToggleSFX()
	{
		// MixerMuted controls sound effects and follows the same flip, refresh and save order as
		// ToggleBGM.
		bool sfx = MasterAudio.MixerMuted;
		MasterAudio.MixerMuted = !sfx;

		UpdateSFXPanel();
		CoreManager.Instance.SaveSFXOption( MasterAudio.MixerMuted );
	}

	private void InitializeSoundPanel()
	{
		Transform tempImgBGMIcon = transform.Find( "Options/Panel/Sound/BGM/Icon" );
		if ( tempImgBGMIcon != null ) { _imgBGMIcon = tempImgBGMIcon.GetComponent<Image>(); }

		Transform tempTxtBGM = transform.Find( "Options/Panel/Sound/BGM/Text" );
		if ( tempTxtBGM != null ) { _txtBGM = tempTxtBGM.GetComponent<TextMeshProUGUI>(); }

		Transform tempImgSFXIcon = transform.Find( "Options/Panel/Sound/SFX/Icon" );
		if ( tempImgSFXIcon != null ) { _imgSFXIcon = tempImgSFXIcon.GetComponent<Image>(); }

		Transform tempTxtSFX = transform.Find( "Options/Panel/Sound/SFX/Text" );
		if ( tempTxtSFX != null ) { _txtSFX = tempTxtSFX.GetComponent<TextMeshProUGUI>(); }
	}

	/// <summary>
	/// The label is the localized name, a newline, then an untranslated "On" or "Off"; for example,
	/// muted music gives "&lt;music name&gt;\nOff". The shared builder is emptied with Length = 0
	/// before use.
	/// </summary>
	private void UpdateBGMPanel()
	{
		StringBuilder sb = ResourceManager.Instance.StringBuilder;

		bool bgm = MasterAudio.PlaylistsMuted;
		string onoff = bgm ? "Off" : "On";

		if ( _txtBGM != null && sb != null )
		{
			sb.Length = 0;
			sb.AppendFormat( "{0}\n{1}", I2.Loc.ScriptLocalization.Lobby.option_sound_music, onoff );
			_txtBGM.SetText( sb.ToString() );
		}

		if ( _imgBGMIcon != null )
		{
			if ( bgm == true )
			{
				_imgBGMIcon.sprite = ResourceManager.Instance.BGMOffSprite;
			}
			else
			{
				_imgBGMIcon.sprite = ResourceManager.Instance.BGMOnSprite;
			}
		}
	}

	private void UpdateSFXPanel()
	{
		StringBuilder sb = ResourceManager.Instance.StringBuilder;

		bool sfx = MasterAudio.MixerMuted;
		string onoff = sfx ? "Off" : "On";

		if ( _txtSFX != null && sb != null )
		{
			sb.Length = 0;
			sb.AppendFormat( "{0}\n{1}", I2.Loc.ScriptLocalization.Lobby.option_sound_sfx, onoff );
			_txtSFX.SetText( sb.ToString() );
		}

		if ( _imgSFXIcon != null )
		{
			if ( sfx == true )
			{
				_imgSFXIcon.sprite = ResourceManager.Instance.SFXOffSprite;
			}
			else
			{
				_imgSFXIcon.sprite = ResourceManager.Instance.SFXOnSprite;
			}
		}
	}

	// ==================================================
	// Control
	public void OnClickControlTouchButton()
	{
		// Saves 1 for touch and 2 for joystick; UpdateControlPanel treats 1 as touch and any other
		// value as joystick.
		CoreManager.Instance.SaveControlOption( 1 );
		UpdateControlPanel();
	}

	public void OnClickControlJoystickButton()
	{
		CoreManager.Instance.SaveControlOption( 2 );
		UpdateControlPanel();
	}

	private void InitializeControlPanel()
	{
		Transform tempBtnInputTouch = transform.Find( "Options/Panel/Control/Touch" );
		if ( tempBtnInputTouch != null ) { _btnInputTouch = tempBtnInputTouch.GetComponent<Button>(); }

		Transform tempSprInputTouch = transform.Find( "Options/Panel/Control/Touch/Check" );
		if ( tempSprInputTouch != null ) { _controlTouchCheck = tempSprInputTouch.gameObject; }

		Transform tempBtnInputJoystick = transform.Find( "Options/Panel/Control/Joystick" );
		if ( tempBtnInputJoystick != null ) { _btnInputJoystick = tempBtnInputJoystick.GetComponent<Button>(); }

		Transform tempSprInputJoystick = transform.Find( "Options/Panel/Control/Joystick/Check" );
		if ( tempSprInputJoystick != null ) { _controlJoystickCheck = tempSprInputJoystick.gameObject; }
	}

	private void UpdateControlPanel()
	{
		int controlType = CoreManager.Instance.ControlOptionType;
		// The selected scheme's button is made non-interactable and its check mark shown. A value
		// other than 1, including 0, selects the joystick side.
		if ( controlType == 1 )
		{
			if ( _btnInputTouch != null ) { _btnInputTouch.interactable = false; }
			if ( _btnInputJoystick != null ) { _btnInputJoystick.interactable = true; }

			if ( _controlTouchCheck != null ) { _controlTouchCheck.SetActive( true ); }
			if ( _controlJoystickCheck != null ) { _controlJoystickCheck.SetActive( false ); }
		}
		else
		{
			if ( _btnInputTouch != null ) { _btnInputTouch.interactable = true; }
			if ( _btnInputJoystick != null ) { _btnInputJoystick.interactable = false; }

			if ( _controlTouchCheck != null ) { _controlTouchCheck.SetActive( false ); }
			if ( _controlJoystickCheck != null ) { _controlJoystickCheck.SetActive( true ); }
		}
	}

	// ==================================================
	// Language
	public void ShowLanguagePanel()
	{
		if ( _languagePanel != null ) { _languagePanel.SetActive( true ); }
	}

	public void HideLanguagePanel()
	{
		if ( _languagePanel != null ) { _languagePanel.SetActive( false ); }
	}

	public void SetLanguage( string language )
	{
		// Saves the value read back from the localization manager rather than the argument itself,
		// then closes the language list.
		I2.Loc.LocalizationManager.CurrentLanguage = language;
		CoreManager.Instance.SaveLanguageOption( I2.Loc.LocalizationManager.CurrentLanguage );

		HideLanguagePanel();
	}

	// ==================================================
	// Staff
	public void ShowStaffPanel()
	{
		if ( _staffPanel != null ) { _staffPanel.SetActive( true ); }
	}

	public void HideStaffPanel()
	{
		if ( _staffPanel != null ) { _staffPanel.SetActive( false ); }
	}

	// ==================================================
	// Coupon
	public void ShowCouponPanel()
	{
		// Re-enables the coupon Button, which UseHACoupon disables while a request is pending.
		if ( _couponPanel != null ) { _couponPanel.SetActive( true ); }
		if ( _btnCoupon != null ) { _btnCoupon.enabled = true; }
	}

	public void HideCouponPanel()
	{
		if ( _couponPanel != null ) { _couponPanel.SetActive( false ); }
	}

	/// <summary>
	/// Empty input returns silently, and no connection shows an error. Otherwise the code is
	/// checked synchronously with YtopApi.isBonusEnabled, and a valid code grants fixed amounts.
	/// </summary>
	public void UseYtopCoupon()
	{
		if ( _inputCouponCode == null || _inputCouponCode.text.Length <= 0 )
		{
			return;
		}

		if ( Application.internetReachability == NetworkReachability.NotReachable )
		{
			string text = I2.Loc.ScriptLocalization.Get( "Common/internet_connection_error" );
			UIManager.Instance.ShowModalPanel( text, () => { } );
		}
		else
		{
			if ( YtopApi.isBonusEnabled( _inputCouponCode.text ) == true )
			{
				// The fixed reward amounts, held in ObscuredInt.
				ObscuredInt ENERGY = 2500;
				ObscuredInt POINT = 112500;

				StringBuilder sb = ResourceManager.Instance.StringBuilder;
				// Literal "\n" sequences in the localized template become real newlines, and
				// {VALUE} is replaced with sprite tags and thousands-separated amounts. If there
				// is no builder, the placeholder stays in the text.
				string text = I2.Loc.ScriptLocalization.Get( "Lobby/option_coupon_result" ).Replace( "\\n", "\n" );
				if ( sb != null )
				{
					sb.Length = 0;
					sb.AppendFormat( "<sprite=0> {0:N0}, <sprite=1> {1:N0}", ENERGY, POINT );
					text = text.Replace( "{VALUE}", sb.ToString() );
				}
				UIManager.Instance.ShowModalPanel( text, () => { } );

				// The rewards are applied before a single SaveData call.
				CoreManager.Instance.UpdateStar( ENERGY );
				CoreManager.Instance.UpdateLike( POINT );
				CoreManager.Instance.SaveData();
			}
			else
			{
				string text = I2.Loc.ScriptLocalization.Get( "Lobby/option_coupon_error" );
				UIManager.Instance.ShowModalPanel( text, () => { } );
			}
		}
	}

	/// <summary>
	/// Sends the code to the coupon server through CoreManager.Instance.Get, with HACouponResult as
	/// the callback. It then disables the coupon Button, shows the cover and starts the timeout
	/// tracked in Update. Empty input, no connection or no builder ends the method before any
	/// request is made.
	/// </summary>
	public void UseHACoupon()
	{
		if ( _inputCouponCode == null || _inputCouponCode.text.Length <= 0 )
		{
			return;
		}

		if ( Application.internetReachability == NetworkReachability.NotReachable )
		{
			string text = I2.Loc.ScriptLocalization.Get( "Common/internet_connection_error" );
			UIManager.Instance.ShowModalPanel( text, () => { } );
		}
		else
		{
			StringBuilder sb = ResourceManager.Instance.StringBuilder;
			if ( sb == null )
			{
				return;
			}

			string api_key = "YOUR_COUPON_API_KEY";
			string coupon_code = Uri.EscapeDataString( _inputCouponCode.text );
			// Query values are percent-escaped; a null UUID becomes an empty string because
			// Uri.EscapeDataString throws on null.
			string uuid = Uri.EscapeDataString( CoreManager.Instance.UUID ?? string.Empty );

			sb.Length = 0;
			sb.Append( "https://couponsystems.kr/api/UseCoupon.php" );
			sb.AppendFormat( "?key={0}&coupon={1}&id={2}", api_key, coupon_code, uuid );

			CoreManager.Instance.Get( sb.ToString(), HACouponResult );

			if ( _btnCoupon != null ) { _btnCoupon.enabled = false; }
			if ( _couponWaitingCover != null ) { _couponWaitingCover.SetActive( true ); }
			_couponWaitTimer = 0.0f;
			_couponInProgress = true;
		}
	}

	/// <summary>
	/// Copies the string from the input's change event back into the field's text.
	/// </summary>
	public void OnValueChanged( string str )
	{
		if ( _inputCouponCode != null )
		{
			_inputCouponCode.text = str;
		}
	}

	/// <summary>
	/// The coupon entry sits under Options/Panel, while the Coupon popup is a separate child
	/// holding the input and the waiting cover.
	/// </summary>
	private void InitializeCouponPanel()
	{
		_couponInProgress = false;

		Transform tempCouponButton = transform.Find( "Options/Panel/Coupon" );
		if ( tempCouponButton != null )
		{
			_couponButton = tempCouponButton.gameObject;
			_btnCoupon = tempCouponButton.GetComponent<Button>();
		}

		Transform tempCouponPanel = transform.Find( "Coupon" );
		if ( tempCouponPanel != null ) { _couponPanel = tempCouponPanel.gameObject; }
		if ( tempCouponPanel != null )
		{
			Transform tempInputCouponCode = tempCouponPanel.Find( "Panel/Input" );
			if ( tempInputCouponCode != null ) { _inputCouponCode = tempInputCouponCode.GetComponent<TMP_InputField>(); }

			Transform tempCouponWaitingCover = tempCouponPanel.Find( "Waiting Cover" );
			if ( tempCouponWaitingCover != null ) { _couponWaitingCover = tempCouponWaitingCover.gameObject; }
		}
	}

	/// <summary>
	/// Handles the server's JSON reply. The pending state, the input and the cover are cleared
	/// before parsing, so the popup is reset whatever the result.
	/// </summary>
	private void HACouponResult( string www_text )
	{
		_couponInProgress = false;

		if ( _inputCouponCode != null ) { _inputCouponCode.text = string.Empty; }
		if ( _couponWaitingCover != null ) { _couponWaitingCover.SetActive( false ); }

		JsonSerializerSettings settings = new JsonSerializerSettings();
		// Type names in the JSON are not used to choose the types that are created.
		settings.TypeNameHandling = TypeNameHandling.None;

		HACouponResultInfo result = JsonConvert.DeserializeObject<HACouponResultInfo>( www_text, settings );

		StringBuilder sb = ResourceManager.Instance.StringBuilder;
		// A result of 1 means success; any other value shows the server's error_msg.
		if ( result.result == 1 )
		{
			if ( result.items != null )
			{
				if ( sb != null ) { sb.Length = 0; }
				// Builds a message such as "Star 1,000 & Like 500", adding the separator before
				// every item after index 0. Item codes other than STAR and LIKE grant nothing and
				// add no text.
				for ( int i = 0; i < result.items.Count; ++i )
				{
					HACouponResultInfo.ItemsInfo itemInfo = result.items[i];
					if ( itemInfo == null )
					{
						continue;
					}

					if ( i > 0 && sb != null ) { sb.Append( " & " ); }

					// The count is credited through the matching CoreManager method and formatted
					// with N0 for group separators.
					if ( itemInfo.item_code.Equals( "STAR" ) )
					{
						CoreManager.Instance.UpdateStar( itemInfo.item_count );
						if ( sb != null )
						{
							string star = I2.Loc.ScriptLocalization.Get( "Common/Star" );
							sb.AppendFormat( "{0} {1:N0}", star, itemInfo.item_count );
						}
					}
					else if ( itemInfo.item_code.Equals( "LIKE" ) )
					{
						CoreManager.Instance.UpdateLike( itemInfo.item_count );
						if ( sb != null )
						{
							string like = I2.Loc.ScriptLocalization.Get( "Common/Like" );
							sb.AppendFormat( "{0} {1:N0}", like, itemInfo.item_count );
						}
					}
				}
				// Saved once, after every item has been credited.
				CoreManager.Instance.SaveData();
			}

			// The modal shows the builder's contents, or an empty string when there is no builder.
			string itemText = sb != null ? sb.ToString() : string.Empty;
			UIManager.Instance.ShowModalPanel( itemText, () => { } );
		}
		else
		{
			UIManager.Instance.ShowModalPanel( result.error_msg, () => { } );
		}
	}

	// ==================================================
	public void OnClickFacebookPage()
	{
		// Opens a fixed page in the system browser.
		Application.OpenURL( "https://www.facebook.com/examplestudio/" );
	}

	public void OnClickTwitter()
	{
		Application.OpenURL( "https://twitter.com/ExampleStudio" );
	}

	public void OnClickTumblr()
	{
		Application.OpenURL( "https://examplestudio.example/" );
	}

	public void LoginGooglePlay()
	{
		// Works as a sign-in and sign-out switch. When the user is signed out it authenticates
		// with an empty callback; otherwise it casts the active platform to PlayGamesPlatform and
		// signs out.
		if ( Social.localUser.authenticated == false )
		{
			Social.localUser.Authenticate( ( bool success ) =>
			{
			} );
		}
		else if ( UnityEngine.Social.localUser.authenticated == true )
		{
			var socialPlatform = Social.Active;
			( (GooglePlayGames.PlayGamesPlatform)socialPlatform ).SignOut();
		}
	}

	public void ShowAchievementsUI()
	{
		// Authenticates first when needed and opens the achievements UI only if sign-in succeeds;
		// on failure it only logs.
		if ( UnityEngine.Social.localUser.authenticated == true )
		{
			UnityEngine.Social.ShowAchievementsUI();
		}
		else
		{
			UnityEngine.Social.localUser.Authenticate( ( bool success ) =>
			{
				if ( success == true )
				{
					UnityEngine.Social.ShowAchievementsUI();
				}
				else
				{
					Debug.Log( "Fail login social" );
				}
			} );
		}
	}

	public void ShowLeaderBoardUI()
	{
		// Follows the same sign-in-then-show pattern as ShowAchievementsUI, for the leaderboard.
		if ( UnityEngine.Social.localUser.authenticated == true )
		{
			UnityEngine.Social.ShowLeaderboardUI();
		}
		else
		{
			UnityEngine.Social.localUser.Authenticate( ( bool success ) =>
			{
				if ( success == true )
				{
					UnityEngine.Social.ShowLeaderboardUI();
				}
				else
				{
					Debug.Log( "Fail login social" );
				}
			} );
		}
	}

	// ==================================================
	// BackGround
	private IEnumerator BGFadeInProcess()
	{
		yield return null;
	}

	private IEnumerator BGFadeOutProcess()
	{
		yield return null;
	}

	/// <summary>
	/// The options object is switched before the first yield, so it appears or disappears in the
	/// same frame StartCoroutine is called.
	/// </summary>
	private IEnumerator SlidePanel( bool enter )
	{
		_options.SetActive( enter );
		yield return null;
	}

	// ==================================================
	public void OnModifyLocalizationGraphicQuality()
	{
		// Called when the localization system changes this label. It rewrites MainTranslation to
		// match the current quality level, and does nothing when there is no translation.
		if ( string.IsNullOrEmpty( I2.Loc.Localize.MainTranslation ) )
		{
			return;
		}

		switch ( QualitySettings.GetQualityLevel() )
		{
			case 0:
				I2.Loc.Localize.MainTranslation = I2.Loc.ScriptLocalization.Lobby.option_graphic_low;
				break;
			case 1:
				I2.Loc.Localize.MainTranslation = I2.Loc.ScriptLocalization.Lobby.option_graphic_mid;
				break;
			case 2:
				I2.Loc.Localize.MainTranslation = I2.Loc.ScriptLocalization.Lobby.option_graphic_high;
				break;
		}
	}

	/// <summary>
	/// Rebuilds the music label in the same "&lt;name&gt;\nOn/Off" form as UpdateBGMPanel, so a
	/// language change keeps the current mute state in the text.
	/// </summary>
	public void OnModifyLocalizationSoundMusic()
	{
		if ( string.IsNullOrEmpty( I2.Loc.Localize.MainTranslation ) )
		{
			return;
		}

		StringBuilder sb = ResourceManager.Instance.StringBuilder;
		if ( sb == null )
		{
			return;
		}

		bool bgm = MasterAudio.PlaylistsMuted;
		string onoff = bgm ? "Off" : "On";

		sb.Length = 0;
		sb.AppendFormat( "{0}\n{1}", I2.Loc.ScriptLocalization.Lobby.option_sound_music, onoff );
		I2.Loc.Localize.MainTranslation = sb.ToString();
	}

	public void OnModifyLocalizationSoundSFX()
	{

		// Same as OnModifyLocalizationSoundMusic, but reads MixerMuted and uses the effects label.
		if ( string.IsNullOrEmpty( I2.Loc.Localize.MainTranslation ) )
		{
			return;
		}

		StringBuilder sb = ResourceManager.Instance.StringBuilder;
		if ( sb == null )
		{
			return;
		}

		bool sfx = MasterAudio.MixerMuted;
		string onoff = sfx ? "Off" : "On";

		sb.Length = 0;
		sb.AppendFormat( "{0}\n{1}", I2.Loc.ScriptLocalization.Lobby.option_sound_sfx, onoff );
		I2.Loc.Localize.MainTranslation = sb.ToString();
	}
}
