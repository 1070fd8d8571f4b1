// Events of the lobby, and the lobby's selection inputs.

public class EvntLobbyTuningShopEnter
{
}

public class EvntLobbyTuningShopExit
{
}

public class EvntLobbyVehicleShopBoxOpen
{
}

public class EvntLobbyVehicleShopFinalize
{
}

public class EvntLobbyStudioActivateSEQ
{
}

public class EvntLobbyDailyMissionCreated
{
}

public class EvntLobbyDeliveryPhase
{
	public enum PhaseType
	{
		Unveil,
	}

	public PhaseType Phase;
}

public class EvntLobbyDeliveryProgress
{
	public int Progress;
	public int MaxProgress;
}

public class EvntLobbyPlatformActivate
{
	public string PlatformKey;
}

public class EvntLobbyPlatformSelect
{
	public string PlatformKey;
}

public class EvntLobbyPlatformSelectionWindow
{
	public bool Open;
}

/// <summary>
/// CoreManager subscribes to this in its Awake.
/// </summary>
public class EvntLobbyRegionActivationRequest
{
	public string RegionKey;
}

public class EvntLobbyRegionActivationResult
{
	public string RegionKey;
}

public class EvntInputSelectPlatform
{
	public string DataKey;
}

public class EvntInputSelectRegionInfo
{
	public string RegionKey;
}

public class EvntLobbySelectVehicle
{
	/// <summary>
	/// CoreManager subscribes to this in its Awake; the field holds the chosen vehicle's record.
	/// </summary>
	public GameDataEditor.GDEVehicleData VehicleData;
}
