using System.Collections.Generic;

namespace Common.ObjectModel
{
	/// <summary>
	/// The coupon service's answer: result 1 with the items the coupon gives, or 0 with a message.
	/// </summary>
	public class HACouponResultInfo
	{
		public class ItemsInfo
		{
			public string item_code;
			public int item_count;
		}

		public int result;
		public List<ItemsInfo> items;
		public string error_msg;
	}
}
