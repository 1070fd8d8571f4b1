namespace Common
{
	/// <summary>
	/// Who an explosion hurts.
	/// </summary>
	public enum ETargetType
	{
		All,
	}
}
