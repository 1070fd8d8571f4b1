namespace Common
{
	/// <summary>
	/// The player's actions that a floating label tells of, one per ActionFeedback record: the record
	/// key is "af_" and the name in lower case.
	/// </summary>
	public enum ActionFeedbackType
	{
		NONE,
		NEARMISS,
		DAMAGE_FIRE,
		DAMAGE_EXPLOSION,
		DAMAGE_POISON,
		DAMAGE_CRASH,
		PASS_TRAP,
		JUMP_DISTANCE,
		DESTRUCTION_BOMB,
		DESTRUCTION_TREE,
		DESTRUCTION_ENV,
		DESTRUCTION_FENCE,
		KILL_POLICE,
		KILL_CITIZEN,
		KILL_HOSTILE_CITIZEN,
	}
}
