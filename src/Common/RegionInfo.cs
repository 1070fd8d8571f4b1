namespace Common
{
	/// <summary>
	/// The player's progress on one region: a copy is read, changed and written back with
	/// CoreManager.UpdateRegionInfo.
	/// </summary>
	public struct RegionInfo
	{
		public bool Unlocked;
		public bool AchieveCondition1;
		public bool AchieveCondition2;
		public bool AchieveCondition3;
	}
}
