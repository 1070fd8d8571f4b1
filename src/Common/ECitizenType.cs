/*
 * Kinds of citizen; Citizen.GetCitizenType gives Peaceful unless overridden.
 */
namespace Common
{
	public enum ECitizenType
	{
		Police,
		Hostile,
		Peaceful,
	}
}
