using System;
using Common;

/// <summary>
/// The game's rules that several scripts share.
/// </summary>
public static class GameLogicUtility
{
	#region Studio

	/// <summary>
	/// A StudioEquipment record's category; None for a number no piece has.
	/// </summary>
	public static StudioEquipmentType ConvertToSEQType(int category)
	{
		if (!Enum.IsDefined(typeof(StudioEquipmentType), category))
		{
			return StudioEquipmentType.None;
		}
		return (StudioEquipmentType)category;
	}

	/// <summary>
	/// A StudioEquipment record's rarity; None for a number no rarity has.
	/// </summary>
	public static Rarity ConvertToRarity(int rarity)
	{
		if (!Enum.IsDefined(typeof(Rarity), rarity))
		{
			return Rarity.None;
		}
		return (Rarity)rarity;
	}

	#endregion
}
