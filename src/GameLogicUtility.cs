/// <summary>
/// The game's rules that several scripts share.
/// </summary>
public static class GameLogicUtility
{
}
