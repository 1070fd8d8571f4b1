using System.Collections.Generic;

namespace Common.ObjectModel
{
	/// <summary>
	/// Everything the game saves for the player, written as JSON.
	/// </summary>
	public class SaveDataModel
	{
		/// <summary>
		/// How the player steers, numbered as the options panel saves it.
		/// </summary>
		public enum Mode
		{
			Touch = 1,
			Joystick = 2,
		}

		public string UUID;

		public int Star;
		public int Like;

		// Options.
		public int GraphicQuality = 1;
		public bool BGMMuted;
		public bool SFXMuted;
		public Mode ControlMode = Mode.Touch;
		public string Language = "English";

		public string CurrentPlatformKey;
		public string CurrentVehicleKey;

		public Dictionary<string, PlatformInfo> Platforms = new Dictionary<string, PlatformInfo>();
		public Dictionary<string, RegionInfo> Regions = new Dictionary<string, RegionInfo>();

		public List<string> OwnedSEQSets = new List<string>();

		public int DeliveryProgress;

		// Today's daily mission.
		public string DailyMissionDate;
		public int DailyMissionTryCount;
	}
}
