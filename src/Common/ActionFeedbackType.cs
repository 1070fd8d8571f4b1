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
		DAMAGE_CRASH,
		DESTRUCTION_TREE,
		KILL_POLICE,
		KILL_HOSTILE_CITIZEN,
	}
}
