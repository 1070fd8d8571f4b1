using System;
using Common;

/// <summary>
/// The game's rules that several scripts share.
/// </summary>
public static class GameLogicUtility
{
	#region Action Feedback

	/// <summary>
	/// The kind of action a feedback tells of; its name is the name of the label's background.
	/// </summary>
	public static Common.ActionCategory GetActionCategory(Common.ActionFeedbackType type)
	{
		switch (type)
		{
			case Common.ActionFeedbackType.DAMAGE_CRASH:
				return Common.ActionCategory.Stunt;
			case Common.ActionFeedbackType.DESTRUCTION_TREE:
				return Common.ActionCategory.Destruction;
			case Common.ActionFeedbackType.KILL_POLICE:
				return Common.ActionCategory.Crime;
			case Common.ActionFeedbackType.KILL_HOSTILE_CITIZEN:
				return Common.ActionCategory.Hero;
		}

		// The near miss.
		return Common.ActionCategory.Attention;
	}

	#endregion

	#region Citizens and Traps

	// A block crash takes half the speed as damage.
	private static readonly float _kBlockCrashDamageRate = 0.5f;
	// Traps wake up while the player's vehicle is this close on the ground plane.
	private static readonly float _kActivationAreaRadius = 60.0f;

	public static int CalculateBlockCrashDamage(float speed)
	{
		return UnityEngine.Mathf.FloorToInt(speed * _kBlockCrashDamageRate);
	}

	/// <summary>
	/// The damage the body of massA takes from hitting a body of massB: the relative speed, scaled by
	/// the other body's share of the two masses.
	/// </summary>
	public static int CalculateVehicleCrashDamage(float massA, float massB, UnityEngine.Vector3 relativeVelocity)
	{
		return UnityEngine.Mathf.FloorToInt(relativeVelocity.magnitude * massB / (massA + massB));
	}

	/// <summary>
	/// A random damage from min to max, both included.
	/// </summary>
	public static int CalculateDamage(int min, int max)
	{
		return UnityEngine.Random.Range(min, max + 1);
	}

	public static bool IsInsideActivationArea(UnityEngine.Vector3 position)
	{
		return MathUtility.IsInsideCircle(position, GameManager.Instance.GetVehiclePosition(), _kActivationAreaRadius);
	}

	#endregion

	#region Regions

	// The region unlock conditions that the data uses.
	private const int _kConditionPlatformViewer = 1;
	private const int _kConditionStar = 2;
	private const int _kConditionLike = 3;

	/// <summary>
	/// How far the save is towards a region's unlock condition: a platform's viewers, or the stars
	/// or likes held.
	/// </summary>
	public static int CalculateRegionUnlockConditionCount(int conName, int conValue, string conKey)
	{
		switch (conName)
		{
		case _kConditionPlatformViewer:
			Common.PlatformInfo info;
			return CoreManager.Instance.GetPlatformInfo(conKey, out info) ? info.TotalViewer : 0;
		case _kConditionStar:
			return CoreManager.Instance.Star;
		case _kConditionLike:
			return CoreManager.Instance.Like;
		}
		return 0;
	}

	#endregion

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
