namespace Common.ObjectModel
{
	/// <summary>
	/// Unity IAP's receipt: the store that sold the product and that store's own receipt.
	/// </summary>
	public class ReceiptInfo
	{
		public string Store;
		public string Payload;
	}
}
