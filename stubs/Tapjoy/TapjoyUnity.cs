// Stand-in for the Tapjoy SDK (reward videos, offer wall): content is "shown" by a console line and reported dismissed at once; the currency balance is 0.
using System;

namespace TapjoyUnity
{
	/// Connection and offer-wall currency. The callbacks are public static delegates, so a test may raise them itself.
	public static class Tapjoy
	{
		public delegate void OnConnectSuccessHandler();
		public delegate void OnGetCurrencyBalanceResponseHandler(string currencyName, int balance);
		public delegate void OnGetCurrencyBalanceResponseFailureHandler(string errorMessage);
		public delegate void OnSpendCurrencyResponseHandler(string currencyName, int balance);
		public delegate void OnSpendCurrencyResponseFailureHandler(string errorMessage);

		public static OnConnectSuccessHandler OnConnectSuccess;
		public static OnGetCurrencyBalanceResponseHandler OnGetCurrencyBalanceResponse;
		public static OnGetCurrencyBalanceResponseFailureHandler OnGetCurrencyBalanceResponseFailure;
		public static OnSpendCurrencyResponseHandler OnSpendCurrencyResponse;
		public static OnSpendCurrencyResponseFailureHandler OnSpendCurrencyResponseFailure;

		private const string CurrencyName = "points";

		public static bool IsConnected
		{
			get { return true; }
		}

		/// The offer wall earns nothing here: the balance is always 0.
		public static void GetCurrencyBalance()
		{
			if (OnGetCurrencyBalanceResponse != null)
			{
				OnGetCurrencyBalanceResponse(CurrencyName, 0);
			}
		}

		/// With a balance of 0 any spend fails.
		public static void SpendCurrency(int amount)
		{
			if (OnSpendCurrencyResponseFailure != null)
			{
				OnSpendCurrencyResponseFailure("balance 0, cannot spend " + amount);
			}
		}
	}

	/// One placement (a video or the offer wall).
	public class TJPlacement
	{
		public delegate void OnRequestSuccessHandler(TJPlacement placement);
		public delegate void OnContentDismissHandler(TJPlacement placement);
		public delegate void OnPurchaseRequestHandler(TJPlacement placement, TJActionRequest request, string productId);
		public delegate void OnRewardRequestHandler(TJPlacement placement, TJActionRequest request, string itemId, int quantity);

		public static OnRequestSuccessHandler OnRequestSuccess;
		public static OnContentDismissHandler OnContentDismiss;
		public static OnPurchaseRequestHandler OnPurchaseRequest;
		public static OnRewardRequestHandler OnRewardRequest;

		private readonly string placementName;

		private TJPlacement(string placementName)
		{
			this.placementName = placementName;
		}

		public static TJPlacement CreatePlacement(string placementName)
		{
			return new TJPlacement(placementName);
		}

		/// The request always succeeds.
		public void RequestContent()
		{
			if (OnRequestSuccess != null)
			{
				OnRequestSuccess(this);
			}
		}

		/// Prints the placement and reports the content watched and closed.
		public void ShowContent()
		{
			Console.WriteLine("[video] " + placementName);
			if (OnContentDismiss != null)
			{
				OnContentDismiss(this);
			}
		}
	}

	public class TJActionRequest
	{
		public void Completed()
		{
		}
	}
}
