// Events of the lobby.

public class EvntLobbyTuningShopEnter
{
}

public class EvntLobbyTuningShopExit
{
}

public class EvntLobbyVehicleShopBoxOpen
{
}
