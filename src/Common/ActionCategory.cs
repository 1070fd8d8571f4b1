namespace Common
{
	/// <summary>
	/// The kinds of action feedback; each has a background of its name on the feedback label.
	/// </summary>
	public enum ActionCategory
	{
		Attention,
		Stunt,
		Destruction,
		Crime,
		Hero,
	}
}
