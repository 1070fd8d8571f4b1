namespace Common.ObjectModel
{
	/// <summary>
	/// A Google Play receipt as the verification server takes it.
	/// </summary>
	public class GoogleReceiptInfo
	{
		public string data;
		public string signature;
	}
}
