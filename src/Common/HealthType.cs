namespace Common
{
	/// <summary>
	/// The kinds of damage, each shown in its own colour by DamageText.
	/// </summary>
	public enum HealthType
	{
		Damage_Crash,
		Damage_Explosion,
		Damage_Poison,
		Damage_Flame,
		Damage_Electric,
	}
}
