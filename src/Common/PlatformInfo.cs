namespace Common
{
	/// <summary>
	/// The player's progress on one platform, as the save keeps it.
	/// </summary>
	public struct PlatformInfo
	{
		public bool Unlocked;
		public bool BrandNew;
		public bool AchieveReward1;
		public bool AchieveReward2;
		public bool AchieveReward3;
		public bool AchieveReward4;
		public bool AchieveReward5;
		public bool AchieveReward6;
		public int TotalViewer;
	}
}
