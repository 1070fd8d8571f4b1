using Common;
using Common.ObjectModel;
using UnityEngine;
using System;
using GameDataEditor;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using SimpleJSON;
using GameSparks.Api.Messages;
using Mode = Common.ObjectModel.SaveDataModel.Mode;
using CodeStage.AntiCheat.Storage;
using UnityEngine.Advertisements;
using GameSparks.Core;
using ZFramework;
using I2.Loc;
using DarkTonic.MasterAudio;
using UnityEngine.Events;


#if UNITY_EDITOR
using UnityEditor;
#endif

public partial class CoreManager : MonoBehaviour
{
    private struct UserStatusEnv
    {
        public float InitialValue;
        public float MaxValue;

        public UserStatusEnv( float initial, float max )
        {
            InitialValue = initial;
            MaxValue = max;
        }
    }

    private struct UserStatus
    {
        public float DefaultValue;
        public float AdditionalValue;

        public UserStatus( float def_value )
        {
            DefaultValue = def_value;
            AdditionalValue = 0.0f;
        }
    }

    private enum VungleAdCategory
    {
        None = 0,
        Star,
        StarSpecial,
        Like,
        LikeSpecial,
        Delivery,
        CommissionFree
    }

    private struct ShopAdInfo
    {
        /// <summary>
        /// 가중치 : 랜덤 재생성 시 참고할 가중치 값 
        /// </summary>
        public int Weight;

        /// <summary>
        /// 보상 : 보상량 테이블에 대한 참조 인덱스 값
        /// </summary>
        public int Reward;

        public ShopAdInfo( int w, int r )
        {
            Weight = w;
            Reward = r;
        }
    }

#region MessageBox Senders

    private void SendDailyMissionCreateEvent()
    {
        var evt = EventManager.Instance.GetEvent<EvntLobbyDailyMissionCreated>();
        if( evt == null )
            return;

        EventManager.Instance.QueueEvent( evt );
    }

    private void SendDeliveryProgressEvent()
    {
        if( _save == null )
            return;

        var evt = EventManager.Instance.GetEvent<EvntLobbyDeliveryProgress>();
        if( evt == null )
            return;
        evt.Progress = _save.DeliveryProgress;
        evt.MaxProgress = Globals.MaxDeliveryProgress;
        EventManager.Instance.QueueEvent( evt );
    }

    private void SendEndRedeemProcessEvent()
    {
        var evt = EventManager.Instance.GetEvent<EvntGameEndRedeemProcess>();
        if( evt == null )
            return;

        EventManager.Instance.QueueEvent( evt );
    }

    private void SendGameStartProcessEvent( EvntGameStartProcess.PhaseType phase )
    {
        var evt = EventManager.Instance.GetEvent<EvntGameStartProcess>();
        if( evt == null )
            return;

        evt.Phase = phase;

        EventManager.Instance.TriggerEvent( evt );
    }


    private void SendGameReturnToLobbyProcessEvent( EvntGameReturnToLobbyProcess.PhaseType phase )
    {
        var evt = EventManager.Instance.GetEvent<EvntGameReturnToLobbyProcess>();
        if( evt != null )
        {
            evt.Phase = phase;

            EventManager.Instance.TriggerEvent( evt );
        }
    }

    private void SendInitialLoadingEvent( EvntGameInitialLoading.PhaseType phase )
    {
        var evt = EventManager.Instance.GetEvent<EvntGameInitialLoading>();
        if( evt == null )
            return;
        evt.Phase = phase;
        EventManager.Instance.QueueEvent( evt );
    }

#endregion // MessageBox Senders

#region Server to Client Events ( MessageBox Receivers )

    private void OnEvent( EvntGameInGameReadyProcess e )
    {
        if( e.Phase == EvntGameInGameReadyProcess.PhaseType.End )
        {
            ClearInGameShopPassive();
        }
    }

    private void OnEvent( EvntGameOver e )
    {
        _phase = GamePhaseType.Result;

        ProgressDelivery();
        ProgressDailyMissionTryCount();

        StartCoroutine( RedeemGameResourcesProcess() );
    }

    private void OnEvent( EvntGameRevivalProcess e )
    {
        if( e.Phase == EvntGameRevivalProcess.PhaseType.Start )
        {
            _reservedRevivalAd = true;
        }
    }

    private void OnEvent( EvntLobbyDeliveryPhase e )
    {
        if( e.Phase.Equals( EvntLobbyDeliveryPhase.PhaseType.Unveil ) )
        {
            _unveiledDeliveryRewards = true;
        }
    }

    private void OnEvent( EvntLobbyPlatformActivate e )
    {
        SelectPlatform( e.PlatformKey );
    }

    private void OnEvent( EvntLobbyRegionActivationRequest e )
    {
        RegionInfo sub_info;
        if( GetRegionInfo( e.RegionKey, out sub_info ) == false )
            return;

        if( sub_info.Unlocked )
        {
            return;
        }
        else
        {
            if( sub_info.AchieveCondition1 && sub_info.AchieveCondition2 && sub_info.AchieveCondition3 )
            {
                sub_info.Unlocked = true;
            }
            else
            {
                return;
            }
        }

        UpdateRegionInfo( e.RegionKey, sub_info );

        var data = GetRegionData( e.RegionKey );
        if( data == null )
            return;

        CreatePlatformInfoOfRegion( e.RegionKey );

        UnlockPlatform( data.platform_id_1, true );

        if( data.reward_1_category > 0 )
        {
            ProcessItemReward( data.reward_1_category, data.reward_1_int, data.reward_1_string );
        }
        if( data.reward_2_category > 0 )
        {
            ProcessItemReward( data.reward_2_category, data.reward_2_int, data.reward_2_string );
        }
        if( data.reward_3_category > 0 )
        {
            ProcessItemReward( data.reward_3_category, data.reward_3_int, data.reward_3_string );
        }

        if( !string.IsNullOrEmpty( data.seq_unlock_1 ) && !data.seq_unlock_1.Equals( "none" ) )
        {
            MarkOwnedSEQSet( data.seq_unlock_1 );
        }
        if( !string.IsNullOrEmpty( data.seq_unlock_2 ) && !data.seq_unlock_2.Equals( "none" ) )
        {
            MarkOwnedSEQSet( data.seq_unlock_2 );
        }
        if( !string.IsNullOrEmpty( data.seq_unlock_3 ) && !data.seq_unlock_3.Equals( "none" ) )
        {
            MarkOwnedSEQSet( data.seq_unlock_3 );
        }

        SelectPlatform( data.platform_id_1 );

        if( e.RegionKey.Equals( "rgn_sf_01" ) )
        {
            CompleteAchievement( "ach_region_sf" );
        }
        else if( e.RegionKey.Equals( "rgn_arcade_01" ) )
        {
            CompleteAchievement( "ach_region_arcade" );
        }

        var evt = EventManager.Instance.GetEvent<EvntLobbyRegionActivationResult>();
        if( evt == null )
            return;
        evt.RegionKey = e.RegionKey;
        EventManager.Instance.QueueEvent( evt );
    }

    private void OnEvent( EvntLobbySelectVehicle e )
    {
        if( _save != null )
        {
            _save.CurrentVehicleKey = e.VehicleData.Key;
        }
        _vehicleData = e.VehicleData;

        CalculateUserStatus();
    }

    private void OnEvent( EvntLobbyStudioActivateSEQ e )
    {
        CalculateUserStatus();
    }

    private void OnEvent( EvntLobbyVehicleShopFinalize e )
    {
        _pickedVehicleData = null;
    }

#endregion // Server to Client Events ( MessageBox Receivers )

}
