/*
 * Keeps the player's save and runs the game's flow from one scene object that other code reaches
 * through Instance. Awake starts the game data, then loads the JSON save from ObscuredPrefs,
 * applies the options and subscribes the event handlers, in that order. Platform and region
 * progress are structs held in dictionaries, so each change reads a copy, edits it, writes it back
 * and calls SaveData. A run's earnings start at zero in StartGame, grow with each money particle
 * event and move into the save in RedeemGameResourcesProcess.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Common;
using Common.ObjectModel;
using CodeStage.AntiCheat.Storage;
using DarkTonic.MasterAudio;
using GameDataEditor;
using I2.Loc;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Networking;

/// <summary>
/// The part of CoreManager that CoreManager.cs, its event part, leans on: start-up, the save, the
/// options and currencies, platforms and regions, and the game's flow from start to result.
/// </summary>
public partial class CoreManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and null before it; if a second CoreManager wakes, its Awake replaces this one.
    /// </summary>
    private static CoreManager _instance = null;

    public static CoreManager Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// The whole SaveDataModel is stored under this one key as a single JSON string.
    /// </summary>
    private const string _kSaveKey = "SaveData";

    // The reward categories that the data uses.
    private const int _kRewardStar = 1;
    private const int _kRewardLike = 2;
    /// <summary>
    /// A reward of this category carries a platform key in its string value;
    /// SearchNextPlatformUnlockInfo looks for this category to find what unlocks the next platform.
    /// </summary>
    private const int _kRewardPlatform = 3;

    /// <summary>
    /// Null until Awake's LoadData; every save property dereferences it, so none of them may be
    /// read before this object's Awake.
    /// </summary>
    private SaveDataModel _save = null;
    /// <summary>
    /// StartGame sets InGame before sending its first event; ReturnToLobby sets Lobby only after
    /// the vehicle is removed and the Out phase is sent.
    /// </summary>
    private GamePhaseType _phase = GamePhaseType.Lobby;

    /// <summary>
    /// Built in Start from the saved vehicle key; CalculateUserStatus reads it.
    /// </summary>
    private GDEVehicleData _vehicleData = null;
    private GDEVehicleData _pickedVehicleData = null;

    /// <summary>
    /// A request flag that Update clears before it shows the ad, so one request shows one ad.
    /// </summary>
    private bool _reservedRevivalAd = false;
    private bool _unveiledDeliveryRewards = false;

    // What the current run earned, redeemed at its result.
    private int _earnedStar = 0;
    /// <summary>
    /// StartGame zeroes both, OnEvent(EvntGameObtainMoneyParticle) adds to them, and
    /// RedeemGameResourcesProcess moves them into the save and zeroes them again.
    /// </summary>
    private int _earnedLike = 0;

    // The player's status from the selected vehicle; the in-game shop's passives add to it.
    private readonly Dictionary<string, UserStatusEnv> _userStatusEnv = new Dictionary<string, UserStatusEnv>()
    {
        { "Ammo", new UserStatusEnv( 1.0f, 10.0f ) },
    };
    /// <summary>
    /// Rebuilt by CalculateUserStatus within the bounds in _userStatusEnv; ClearInGameShopPassive
    /// zeroes only the added part.
    /// </summary>
    private readonly Dictionary<string, UserStatus> _userStatus = new Dictionary<string, UserStatus>();

#region MonoBehaviour

    /// <summary>
    /// EventManager's Awake must already have run, or EventManager.Instance is null when the
    /// listeners are added below.
    /// </summary>
    private void Awake()
    {
        _instance = this;

        SendInitialLoadingEvent( EvntGameInitialLoading.PhaseType.Start );

        // Must come before LoadData, which reads the Vehicle, Region and Platform records when it
        // creates a save for a new player.
        GDEDataManager.Init( "gde_data" );
        LoadData();
        ApplyOptions();

        EventManager.Instance.AddListener<EvntGameInGameReadyProcess>( OnEvent );
        EventManager.Instance.AddListener<EvntGameOver>( OnEvent );
        EventManager.Instance.AddListener<EvntGameRevivalProcess>( OnEvent );
        EventManager.Instance.AddListener<EvntLobbyDeliveryPhase>( OnEvent );
        EventManager.Instance.AddListener<EvntLobbyPlatformActivate>( OnEvent );
        EventManager.Instance.AddListener<EvntLobbyRegionActivationRequest>( OnEvent );
        EventManager.Instance.AddListener<EvntLobbySelectVehicle>( OnEvent );
        EventManager.Instance.AddListener<EvntLobbyStudioActivateSEQ>( OnEvent );
        EventManager.Instance.AddListener<EvntLobbyVehicleShopFinalize>( OnEvent );
        EventManager.Instance.AddListener<EvntGameObtainMoneyParticle>( OnEvent );
    }

    /// <summary>
    /// Runs after every Awake, so the save is loaded when the vehicle record is built; the Done
    /// event is sent only after the user status exists.
    /// </summary>
    private void Start()
    {
        GooglePlayGames.PlayGamesPlatform.Activate();

        _vehicleData = new GDEVehicleData( _save.CurrentVehicleKey );
        CalculateUserStatus();

        SendInitialLoadingEvent( EvntGameInitialLoading.PhaseType.Done );
    }

    private void Update()
    {
        if( _reservedRevivalAd )
        {
            _reservedRevivalAd = false;
            ShowRevivalAd();
        }
    }

#endregion // MonoBehaviour

#region Save

    public string UUID
    {
        get { return _save.UUID; }
    }

    public int Star
    {
        get { return _save.Star; }
    }

    public int Like
    {
        get { return _save.Like; }
    }

    /// <summary>
    /// A new player starts with the first region and its first platform unlocked.
    /// </summary>
    private void LoadData()
    {
        // An empty string comes back when nothing was saved, and then the player is treated as
        // new.
        string json = ObscuredPrefs.GetString( _kSaveKey, string.Empty );
        if( !string.IsNullOrEmpty( json ) )
        {
            // An existing save is taken as it is: regions and platforms added to the data after it
            // was created get no entries here.
            _save = JsonConvert.DeserializeObject<SaveDataModel>( json );
            return;
        }

        _save = new SaveDataModel();
        _save.UUID = Guid.NewGuid().ToString();

        List<string> vehicles;
        if( GDEDataManager.GetAllDataKeysBySchema( "Vehicle", out vehicles ) )
        {
            // The Vehicle schema's first key, in the order the data manager returns them.
            _save.CurrentVehicleKey = vehicles[0];
        }

        GDERegionData first_region = null;
        List<string> regions;
        GDEDataManager.GetAllDataKeysBySchema( "Region", out regions );
        // Every region gets a locked entry, and first_region ends as the one with the lowest
        // index: for regions with indices 3, 1 and 2, the one with index 1.
        foreach( string key in regions )
        {
            GDERegionData data = new GDERegionData( key );
            _save.Regions[key] = new RegionInfo();
            // With equal indices the region met first is kept.
            if( first_region == null || data.index < first_region.index )
            {
                first_region = data;
            }
        }

        if( first_region != null )
        {
            // RegionInfo is a struct, so the copy is edited and written back; changing the copy
            // alone would change nothing in the save.
            RegionInfo info = _save.Regions[first_region.Key];
            info.Unlocked = true;
            _save.Regions[first_region.Key] = info;
            // The region's platform entries must exist first: UnlockPlatform returns without
            // change for a platform that has no entry.
            CreatePlatformInfoOfRegion( first_region.Key );
            UnlockPlatform( first_region.platform_id_1, true );
            _save.CurrentPlatformKey = first_region.platform_id_1;
        }

        // Saved at once, so the next launch takes the loaded-save branch above.
        SaveData();
    }

    /// <summary>
    /// Whether the game data holds a record of that key.
    /// </summary>
    private static bool HasRecord( string key )
    {
        // A null key is answered false without asking the data.
        return key != null && GDEDataManager.DataDictionary.ContainsKey( key );
    }

    public void SaveData()
    {
        // The whole model is serialized on each call, and each option or progress setter below
        // calls this.
        ObscuredPrefs.SetString( _kSaveKey, JsonConvert.SerializeObject( _save ) );
        ObscuredPrefs.Save();
    }

#endregion // Save

#region Options

    public int ControlOptionType
    {
        // The Mode's number: 1 for Touch, 2 for Joystick.
        get { return (int)_save.ControlMode; }
    }

    /// <summary>
    /// Only Awake calls this; the Save*Option methods below only store the value, so applying a
    /// change at once is left to the caller.
    /// </summary>
    private void ApplyOptions()
    {
        QualitySettings.SetQualityLevel( _save.GraphicQuality );
        MasterAudio.PlaylistsMuted = _save.BGMMuted;
        MasterAudio.MixerMuted = _save.SFXMuted;
        LocalizationManager.CurrentLanguage = _save.Language;
    }

    public void SaveGraphicOption( int quality )
    {
        _save.GraphicQuality = quality;
        SaveData();
    }

    public void SaveBGMOption( bool muted )
    {
        _save.BGMMuted = muted;
        SaveData();
    }

    public void SaveSFXOption( bool muted )
    {
        _save.SFXMuted = muted;
        SaveData();
    }

    public void SaveControlOption( int type )
    {
        // The int is cast without a check, so any value is stored as given; 2 becomes Joystick.
        _save.ControlMode = (SaveDataModel.Mode)type;
        SaveData();
    }

    public void SaveLanguageOption( string language )
    {
        _save.Language = language;
        SaveData();
    }

#endregion // Options

#region Currency

    /// <summary>
    /// The caller saves.
    /// </summary>
    public void UpdateStar( int amount )
    {
        // A negative amount spends, and no lower bound is checked here.
        _save.Star += amount;
    }

    public void UpdateLike( int amount )
    {
        _save.Like += amount;
    }

    /// <summary>
    /// Category 1 adds int_value stars, 2 adds int_value likes, 3 unlocks the platform named by
    /// string_value; any other category changes nothing but still saves. For example (2, 50, null)
    /// adds 50 likes.
    /// </summary>
    private void ProcessItemReward( int category, int int_value, string string_value )
    {
        switch( category )
        {
        case _kRewardStar:
            UpdateStar( int_value );
            break;
        case _kRewardLike:
            UpdateLike( int_value );
            break;
        case _kRewardPlatform:
            // UnlockPlatform saves by itself as well when it unlocks something.
            UnlockPlatform( string_value, true );
            break;
        }
        SaveData();
    }

    private void MarkOwnedSEQSet( string seq_set_key )
    {
        // The check keeps the list free of duplicates, and the save is written only when a set is
        // added.
        if( !_save.OwnedSEQSets.Contains( seq_set_key ) )
        {
            _save.OwnedSEQSets.Add( seq_set_key );
            SaveData();
        }
    }

    /// <summary>
    /// Reports the achievement to the social platform.
    /// </summary>
    private void CompleteAchievement( string achievement_key )
    {
        GDEAchievementData data = new GDEAchievementData( achievement_key );
        if( !string.IsNullOrEmpty( data.platform_id ) )
        {
            // 100 percent reports the achievement as complete; the null callback ignores the
            // outcome. A record with no platform_id reports nothing.
            Social.ReportProgress( data.platform_id, 100.0, null );
        }
    }

#endregion // Currency

#region Platform

    public string CurrentPlatformKey
    {
        get { return _save.CurrentPlatformKey; }
    }

    public bool GetPlatformInfo( string key, out PlatformInfo info )
    {
        // info is set first so the out value is defined when the key is null; the result is false
        // for a null or unknown key.
        info = new PlatformInfo();
        return key != null && _save.Platforms.TryGetValue( key, out info );
    }

    public GDEPlatformData GetPlatformData( string key )
    {
        return HasRecord( key ) ? new GDEPlatformData( key ) : null;
    }

    /// <summary>
    /// The platform whose index comes just before the given one; null for the first.
    /// </summary>
    public GDEPlatformData GetPreviousPlatformData( int index )
    {
        // A linear scan that builds a record for each Platform key on every call; the first record
        // whose index is one less wins. Index 4 finds the record with index 3, and an index with
        // no predecessor gives null.
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema( "Platform", out keys );
        foreach( string key in keys )
        {
            GDEPlatformData data = new GDEPlatformData( key );
            if( data.index == index - 1 )
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// The reward of that platform that unlocks the next one: its key and the viewers that earn it.
    /// </summary>
    public bool SearchNextPlatformUnlockInfo( string key, out string unlock_string, out int unlock_count )
    {
        // These stay as set here whenever false is returned.
        unlock_string = string.Empty;
        unlock_count = 0;

        GDEPlatformData data = GetPlatformData( key );
        if( data == null )
        {
            return false;
        }

        // Slots 1 to 6 are checked in order and the first slot of category 3 wins: if slot 2 is a
        // platform reward with threshold 500, the result is slot 2's string and 500.
        for( int i = 1; i <= 6; ++i )
        {
            if( data.reward_category[i] == _kRewardPlatform )
            {
                unlock_string = data.reward_string[i];
                unlock_count = data.reward_threshold[i];
                return true;
            }
        }
        return false;
    }

    public void RequestMarkPlatformTouched( string key )
    {
        PlatformInfo info;
        if( GetPlatformInfo( key, out info ) )
        {
            // Only a platform that already has an entry is changed and saved; any other key does
            // nothing.
            info.BrandNew = false;
            _save.Platforms[key] = info;
            SaveData();
        }
    }

    private void CreatePlatformInfoOfRegion( string region_key )
    {
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema( "Platform", out keys );
        foreach( string key in keys )
        {
            // Platforms that already have entries are left alone, so their progress is not reset.
            if( new GDEPlatformData( key ).region == region_key && !_save.Platforms.ContainsKey( key ) )
            {
                _save.Platforms[key] = new PlatformInfo();
            }
        }
        SaveData();
    }

    private void UnlockPlatform( string platform_key, bool brand_new )
    {
        PlatformInfo info;
        // A platform with no entry, or one already unlocked, is left as it is, so its BrandNew
        // flag is not set again.
        if( !GetPlatformInfo( platform_key, out info ) || info.Unlocked )
        {
            return;
        }
        info.Unlocked = true;
        info.BrandNew = brand_new;
        _save.Platforms[platform_key] = info;
        SaveData();
    }

    private void SelectPlatform( string platform_key )
    {
        // The key is stored without checking that a record or entry exists.
        _save.CurrentPlatformKey = platform_key;
        SaveData();
    }

#endregion // Platform

#region Region

    public bool GetRegionInfo( string key, out RegionInfo info )
    {
        info = new RegionInfo();
        return key != null && _save.Regions.TryGetValue( key, out info );
    }

    public GDERegionData GetRegionData( string key )
    {
        return HasRecord( key ) ? new GDERegionData( key ) : null;
    }

    public void UpdateRegionInfo( string key, RegionInfo info )
    {
        // The struct is stored whole, and a key not yet in the save is added.
        _save.Regions[key] = info;
        SaveData();
    }

#endregion // Region

#region Game Flow

    /// <summary>
    /// The lobby's play button: puts the selected vehicle into the game.
    /// </summary>
    public void StartGame()
    {
        _phase = GamePhaseType.InGame;
        _earnedStar = 0;
        _earnedLike = 0;

        SendGameStartProcessEvent( EvntGameStartProcess.PhaseType.Start );
        // The vehicle is placed between the Start and Ready events, so Ready listeners can find
        // it.
        GameManager.Instance.SelectPlayerVehicle( _save.CurrentVehicleKey );
        SendGameStartProcessEvent( EvntGameStartProcess.PhaseType.Ready );
        SendGameStartProcessEvent( EvntGameStartProcess.PhaseType.Done );
    }

    /// <summary>
    /// Back to the lobby: the vehicle leaves the game.
    /// </summary>
    public void ReturnToLobby()
    {
        SendGameReturnToLobbyProcessEvent( EvntGameReturnToLobbyProcess.PhaseType.PreOut );
        // Null takes the player's vehicle out of the game before the Out phase is sent.
        GameManager.Instance.SelectPlayerVehicle( null );
        SendGameReturnToLobbyProcessEvent( EvntGameReturnToLobbyProcess.PhaseType.Out );
        _phase = GamePhaseType.Lobby;
        SendGameReturnToLobbyProcessEvent( EvntGameReturnToLobbyProcess.PhaseType.Done );
    }

    private void OnEvent( EvntGameObtainMoneyParticle e )
    {
        // Any type other than Star is counted as likes.
        if( e.Type == MoneyType.Star )
        {
            _earnedStar += e.Amount;
        }
        else
        {
            _earnedLike += e.Amount;
        }
    }

    private void ProgressDelivery()
    {
        // Progress stops at Globals.MaxDeliveryProgress, but the progress event is sent on every
        // call, capped or not.
        if( _save.DeliveryProgress < Globals.MaxDeliveryProgress )
        {
            _save.DeliveryProgress += 1;
            SaveData();
        }
        SendDeliveryProgressEvent();
    }

    /// <summary>
    /// Counts the game for today's mission; a new day first gets a new mission from the data.
    /// </summary>
    private void ProgressDailyMissionTryCount()
    {
        // The device's local date; a null date in a new save also differs, so the first game
        // counts as a new day.
        string today = DateTime.Now.ToString( "yyyy-MM-dd" );
        if( _save.DailyMissionDate != today )
        {
            List<string> missions;
            // Without DailyMission records the date is not updated, so each later call goes
            // through this check again.
            if( GDEDataManager.GetAllDataKeysBySchema( "DailyMission", out missions ) )
            {
                _save.DailyMissionDate = today;
                _save.DailyMissionTryCount = 0;
                SendDailyMissionCreateEvent();
            }
        }

        _save.DailyMissionTryCount += 1;
        SaveData();
    }

    /// <summary>
    /// Waits a frame for the run's last coins, then puts what the run earned into the save.
    /// </summary>
    private IEnumerator RedeemGameResourcesProcess()
    {
        yield return null;

        UpdateStar( _earnedStar );
        UpdateLike( _earnedLike );
        // Zeroed so that a second redeem adds nothing.
        _earnedStar = 0;
        _earnedLike = 0;
        SaveData();

        SendEndRedeemProcessEvent();
    }

    private void ShowRevivalAd()
    {
        ShowOptions options = new ShowOptions();
        // Only a finished ad revives; a skipped or failed one sends nothing.
        options.resultCallback = (result) =>
        {
            if( result == ShowResult.Finished )
            {
                // GetEvent reuses a free instance, and queuing delivers it in EventManager's next
                // Update.
                EvntGameRevivalProcess e = EventManager.Instance.GetEvent<EvntGameRevivalProcess>();
                if( e != null )
                {
                    e.Phase = EvntGameRevivalProcess.PhaseType.Check_Success;
                    EventManager.Instance.QueueEvent( e );
                }
            }
        };
        Advertisement.Show( "rewardedVideo", options );
    }

#endregion // Game Flow

#region User Status

    private void CalculateUserStatus()
    {
        // Cleared first, so with no vehicle data the status is left empty.
        _userStatus.Clear();
        if( _vehicleData == null )
        {
            return;
        }

        UserStatusEnv ammo = _userStatusEnv["Ammo"];
        // The vehicle's ammo is clamped into the env's range: with bounds 1 and 10, a vehicle
        // value of 15 gives 10 and 0 gives 1.
        _userStatus["Ammo"] = new UserStatus( Mathf.Clamp( _vehicleData.max_ammo_count, ammo.InitialValue, ammo.MaxValue ) );
    }

    private void ClearInGameShopPassive()
    {
        // The keys are copied first because writing to the dictionary while enumerating its own
        // Keys can invalidate the enumerator; each status is edited as a copy and written back.
        foreach( string key in new List<string>( _userStatus.Keys ) )
        {
            UserStatus status = _userStatus[key];
            status.AdditionalValue = 0.0f;
            _userStatus[key] = status;
        }
    }

#endregion // User Status

#region Action Feedback

    /// <summary>
    /// The ActionFeedback record of that type ("af_" and the type's name in lower case); null when
    /// the data has none.
    /// </summary>
    public GDEActionFeedbackData GetActionFeedbackData( ActionFeedbackType type )
    {
        // ToLowerInvariant keeps the key the same whatever the device's culture.
        string key = "af_" + type.ToString().ToLowerInvariant();
        return HasRecord( key ) ? new GDEActionFeedbackData( key ) : null;
    }

#endregion // Action Feedback

#region Game Camera

    // The in-game camera, set on the scene.
    public Camera GameCamera;
    public GameObject GameCameraObject;

#endregion // Game Camera

#region Web Requests and Adbrix

    /// <summary>
    /// Posts the form as a coroutine; the callback gets the answer's text. A request that fails gets
    /// no callback.
    /// </summary>
    public void Post( string uri, Dictionary<string, string> form, Action<string> callback )
    {
        // The coroutine runs on this object, so it stops if the object is disabled or destroyed.
        StartCoroutine( WebRequestProcess( UnityWebRequest.Post( uri, form ), callback ) );
    }

    /// <summary>
    /// Like Post, for a GET request.
    /// </summary>
    public void Get( string url, Action<string> callback )
    {
        StartCoroutine( WebRequestProcess( UnityWebRequest.Get( url ), callback ) );
    }

    private IEnumerator WebRequestProcess( UnityWebRequest request, Action<string> callback )
    {
        // The using block disposes the request on every exit, including the yield break below.
        using( request )
        {
            yield return request.SendWebRequest();

            // A failed request is only logged; the callback is skipped.
            if( !string.IsNullOrEmpty( request.error ) )
            {
                Debug.Log( request.error );
                yield break;
            }
            callback( request.downloadHandler.text );
        }
    }

    public void SendAdBrixNewUserSession( string activity )
    {
        // Goes to the IGAWorks Android plugin.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience( activity );
    }

#endregion // Web Requests and Adbrix

}
