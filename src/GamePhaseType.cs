/// <summary>
/// Where the game is: in the lobby, in a run, or showing a run's result.
/// </summary>
public enum GamePhaseType
{
	Lobby,
	InGame,
	Result,
}
