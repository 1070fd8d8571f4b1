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
			case Common.ActionFeedbackType.DAMAGE_FIRE:
			case Common.ActionFeedbackType.DAMAGE_EXPLOSION:
			case Common.ActionFeedbackType.DAMAGE_POISON:
			case Common.ActionFeedbackType.DAMAGE_CRASH:
			case Common.ActionFeedbackType.PASS_TRAP:
			case Common.ActionFeedbackType.JUMP_DISTANCE:
				return Common.ActionCategory.Stunt;
			case Common.ActionFeedbackType.DESTRUCTION_BOMB:
			case Common.ActionFeedbackType.DESTRUCTION_TREE:
			case Common.ActionFeedbackType.DESTRUCTION_ENV:
			case Common.ActionFeedbackType.DESTRUCTION_FENCE:
				return Common.ActionCategory.Destruction;
			case Common.ActionFeedbackType.KILL_POLICE:
			case Common.ActionFeedbackType.KILL_CITIZEN:
				return Common.ActionCategory.Crime;
			case Common.ActionFeedbackType.KILL_HOSTILE_CITIZEN:
				return Common.ActionCategory.Hero;
		}

		// The near miss.
		return Common.ActionCategory.Attention;
	}

	#endregion
}
