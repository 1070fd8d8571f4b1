using UnityEngine;

namespace Common
{
	/// <summary>
	/// How a studio piece of one rarity flashes while previewed: between two colours, so many times
	/// a second.
	/// </summary>
	public struct FlashingInfo
	{
		public Rarity Rarity;
		public Color FlashingColor1;
		public Color FlashingColor2;
		public float FlashingFrequency;
	}
}
