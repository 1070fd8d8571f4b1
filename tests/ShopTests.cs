/*
 * Checks the in-app shop through IAPManager, with a billing service whose Prices decide what the
 * store sells and a loopback ReceiptVerificationServer that records each posted receipt. The
 * constructor runs after SceneTest has built the boot scene and resets the static store link,
 * prices, platform, host mapping and analytics records, so each test starts a fresh app. Tests
 * call Frames(1) first so the store opens before any purchase. Buy sends answers to _answers and
 * failures to _fails. Verification answers arrive in real time, so tests wait on them with Until.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using Common;
using IgaworksUnityAOS;
using UnityEngine;
using UnityEngine.Purchasing;
using WebServices;
using Xunit;
using Data = GameDataEditor.GDEInAppPurchaseData;

/// <summary>The shop: the store from the data, purchases and their receipt verification, restores.</summary>
public class ShopTests : SceneTest
{
	/// <summary>
	/// Success-callback results in order; the verifier's answer text itself lands here, even a
	/// refusal.
	/// </summary>
	private readonly List<string> _answers = new List<string>();
	/// <summary>
	/// Count of fail-callback calls.
	/// </summary>
	private int _fails;

	public ShopTests()
	{
		// A fresh start of the app: IAPManager's link to the store is static.
		typeof(IAPManager).GetField("_storeController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// Only the two packs are priced, so likes are not on sale and report "sold".
		BillingService.Prices.Clear();
		BillingService.Prices["pack_star_100"] = 1200m;
		BillingService.Prices["pack_star_500"] = 5500m;
		Application.platform = RuntimePlatform.Android;
		// No verification host is mapped until StartVerification runs, which the ten-second test
		// relies on.
		Environment.SetEnvironmentVariable("WEB_HOSTS", null);
		IgaworksUnityPluginAOS.Adbrix.Purchases.Clear();
		IgaworksUnityPluginAOS.Adbrix.FirstTimeExperiences.Clear();
	}

	private void Buy(string productId)
	{
		IAPManager.Instance.BuyProduct(productId, _answers.Add, () => _fails++);
	}

	private static ReceiptVerificationServer StartVerification()
	{
		ReceiptVerificationServer server = new ReceiptVerificationServer();
		// Maps the verification host to the loopback server; the ten-second test shows the mapping
		// is read when a post is made, not at purchase.
		Environment.SetEnvironmentVariable("WEB_HOSTS", "iap.example=" + server.Address);
		return server;
	}

	private static List<string> Keys(ShopCategory category)
	{
		List<Data> list = new List<Data>();
		// Fills the list and returns true; a null list gives false, as the next test shows.
		Assert.True(IAPManager.Instance.GetIAPList(category, ref list));
		return list.ConvertAll(d => d.Key);
	}

	[Fact]
	public void TheStoreOpensWithThePacksOfTheDataAtTheirPricesAndListsItemsByCategory()
	{
		Frames(1);

		// Decimal prices come back formatted in won with digit grouping.
		Assert.Equal("₩1,200", IAPManager.Instance.GetPrice("pack_star_100"));
		Assert.Equal("₩5,500", IAPManager.Instance.GetPrice("pack_star_500"));
		// Likes are not sold through the store.
		Assert.Equal("sold", IAPManager.Instance.GetPrice("like_3000"));

		Assert.Equal(new[] { "iap_star_100", "iap_star_500" }, Keys(ShopCategory.PACK));
		Assert.Equal(new[] { "iap_like_3000", "iap_like_9000" }, Keys(ShopCategory.LIKE));
		List<Data> none = null;
		Assert.False(IAPManager.Instance.GetIAPList(ShopCategory.PACK, ref none));

		Assert.Equal("iap_like_9000", IAPManager.Instance.GetIAPData("like_9000").Key);
		Assert.Equal("pack.star.100", IAPManager.Instance.GetIAPData("pack_star_100").id_google);
		// "none" is looked up like any unknown id and yields null.
		Assert.Null(IAPManager.Instance.GetIAPData("none"));
		Assert.Null(IAPManager.Instance.GetIAPData("no_such_product"));
	}

	[Fact]
	public void AStoreSellingNothingFailsToOpenAndAProductNotOnSaleCannotBeBought()
	{
		// With nothing priced the store fails to open: prices read "sold" and a purchase calls
		// neither callback.
		BillingService.Prices.Clear();
		Frames(1);
		Assert.Equal("sold", IAPManager.Instance.GetPrice("pack_star_100"));
		Buy("pack_star_100");
		Assert.Equal(0, _fails);

		// Next start, only one pack is on sale.
		Reload();
		BillingService.Prices["pack_star_100"] = 1200m;
		Frames(1);
		// With one pack priced, the unpriced pack reads "" rather than "sold".
		Assert.Equal("", IAPManager.Instance.GetPrice("pack_star_500"));
		Buy("pack_star_500");
		Buy("like_3000");
		Assert.Equal(0, _fails);
		// Only the priced pack reaches the billing service, which fails it as unpaid, since
		// nothing was approved.
		Buy("pack_star_100");
		Assert.Equal(1, _fails);
	}

	[Fact]
	public void AnUnpaidPurchaseCallsTheFailCallbackAndTheShopTakesTheNext()
	{
		Frames(1);
		// Without ApproveNextPurchase the purchase fails; the shop is freed at once, so the second
		// purchase also fails.
		Buy("pack_star_100");
		Assert.Equal(1, _fails);
		Buy("pack_star_500");
		Assert.Equal(2, _fails);
		Assert.Empty(_answers);
		Assert.Empty(IgaworksUnityPluginAOS.Adbrix.Purchases);
	}

	[Fact]
	public void AGooglePlayReceiptIsPostedForVerificationAndTheAnswerReachesTheSuccessCallback()
	{
		Frames(1);
		using (ReceiptVerificationServer server = StartVerification())
		{
			// The receipt's "json" field is posted renamed to "data" with the signature kept.
			BillingService.ApproveNextPurchase("GooglePlay", "{\"json\":\"{\\\"orderId\\\":\\\"GPA.1\\\"}\",\"signature\":\"SIG\"}");
			Buy("pack_star_100");
			// While the receipt is checked, the shop takes no other purchase.
			Buy("pack_star_500");
			Until(() => _answers.Count > 0);

			Assert.Equal(new[] { ReceiptVerificationServer.Refusal }, _answers);
			Assert.Equal(0, _fails);
			string post = Assert.Single(server.Posts);
			Assert.Equal("/iap/google?uuid=" + WebUtility.UrlEncode(CoreManager.Instance.UUID) + "&receipt="
				+ WebUtility.UrlEncode("{\"data\":\"{\\\"orderId\\\":\\\"GPA.1\\\"}\",\"signature\":\"SIG\"}"), post);
			Assert.Equal(new[] { "NewUserPurchase" }, IgaworksUnityPluginAOS.Adbrix.FirstTimeExperiences);
			// Exactly one analytics purchase record, whose tail carries the product id and its
			// 1200 price in KRW.
			Assert.EndsWith(",pack_star_100,pack_star_100,1200,1,KRW,shop.star", Assert.Single(IgaworksUnityPluginAOS.Adbrix.Purchases));

			// Verified, the shop takes the next purchase.
			Buy("pack_star_500");
			// _fails rises to 1 only because this purchase was not approved.
			Assert.Equal(1, _fails);
		}
	}

	[Fact]
	public void AnAppleReceiptIsPostedAsItIsAndAReceiptOfAnotherStoreFails()
	{
		Frames(1);
		using (ReceiptVerificationServer server = StartVerification())
		{
			BillingService.ApproveNextPurchase("AppleAppStore", "APPLE+RECEIPT");
			Buy("pack_star_500");
			Until(() => _answers.Count > 0);
			// An Apple receipt is posted as given, only URL-encoded, so "+" becomes %2B.
			Assert.Equal("/iap/apple?uuid=" + WebUtility.UrlEncode(CoreManager.Instance.UUID) + "&receipt=APPLE%2BRECEIPT",
				Assert.Single(server.Posts));

			BillingService.ApproveNextPurchase("AmazonAppStore", "AMAZON");
			Buy("pack_star_100");
			// An unsupported store's receipt fails within one frame and is never posted.
			Frames(1);
			Assert.Equal(1, _fails);
			Assert.Single(server.Posts);

			// The failed receipt leaves the shop free: the next purchase reaches the store.
			Buy("pack_star_100");
			Assert.Equal(2, _fails);
		}
	}

	[Fact]
	public void AVerificationLeftUnansweredIsPostedAgainAfterTenSeconds()
	{
		Frames(1);
		BillingService.ApproveNextPurchase("AppleAppStore", "APPLE");
		Buy("pack_star_100");
		// The verification host is not reachable yet: the request fails and nothing answers.
		Frames(50, 0.0f);
		using (ReceiptVerificationServer server = StartVerification())
		{
			// At 9.9 s nothing is re-posted; the extra 0.2 s crosses the 10 s mark.
			Seconds(9.9f);
			Assert.Empty(server.Posts);
			Seconds(0.2f);
			Until(() => _answers.Count > 0);
			Assert.Single(server.Posts);
		}
	}

	[Fact]
	public void RestoringPurchasesAsksTheAppStoreOnApplePlatformsOnly()
	{
		Frames(1);
		int restores = BillingService.Restores;
		IAPManager.Instance.RestorePurchases();
		// On Android restoring does not reach the billing service.
		Assert.Equal(restores, BillingService.Restores);

		try
		{
			Application.platform = RuntimePlatform.IPhonePlayer;
			IAPManager.Instance.RestorePurchases();
			Application.platform = RuntimePlatform.OSXPlayer;
			IAPManager.Instance.RestorePurchases();
			Assert.Equal(restores + 2, BillingService.Restores);
		}
		finally
		{
			// Restores Android even when an assert above throws.
			Application.platform = RuntimePlatform.Android;
		}
	}
}
