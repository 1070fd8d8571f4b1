namespace Common
{
	/// <summary>
	/// The studio's pieces that the StudioEquipment records hold, as their category numbers them.
	/// </summary>
	public enum StudioEquipmentType
	{
		None = 0,
		Desk = 1,
		Chair = 2,
	}
}
