namespace Common
{
	/// <summary>
	/// The game's two currencies.
	/// </summary>
	public enum MoneyType
	{
		Star,
		Like,
	}
}
