/// <summary>
/// An ammo slot of the weapon panel; its sprites are indexed by SpriteType.
/// </summary>
public static class InGameAmmoItem
{
	public enum SpriteType
	{
		AMMO_NORMAL,
		AMMO_ACTIVATED,
		AMMO_USED,
	}
}
