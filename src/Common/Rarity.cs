namespace Common
{
	/// <summary>
	/// How rare a studio piece is, as its record numbers it.
	/// </summary>
	public enum Rarity
	{
		None = 0,
		Common = 1,
		Rare = 2,
		Epic = 3,
		Legendary = 4,
		Myth = 5,
	}
}
