namespace Common
{
	/// <summary>
	/// The shop's tabs, as the InAppPurchase records' category numbers them: likes bought with stars,
	/// and packs of stars sold through the app store.
	/// </summary>
	public enum ShopCategory
	{
		LIKE = 1,
		PACK = 2,
	}
}
