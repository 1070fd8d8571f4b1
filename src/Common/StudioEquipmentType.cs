namespace Common
{
	/// <summary>
	/// The studio's pieces, as the StudioEquipment records' category numbers them.
	/// </summary>
	public enum StudioEquipmentType
	{
		None = 0,
		Material = 1,
		Cabinet = 2,
		Camera = 3,
		Chair = 4,
		Desk = 5,
		Light = 6,
		Mic = 7,
		Monitor = 8,
		PC = 9,
		Speaker = 10,
	}
}
