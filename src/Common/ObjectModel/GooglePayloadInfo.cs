namespace Common.ObjectModel
{
	/// <summary>
	/// Google Play's receipt: the purchase's JSON and its signature.
	/// </summary>
	public class GooglePayloadInfo
	{
		public string Json;
		public string Signature;
	}
}
