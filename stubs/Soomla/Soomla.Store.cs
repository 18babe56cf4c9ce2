// Stand-in for the Soomla store SDK (billing): answers unpaid; a purchase request is reported cancelled, a restore finds nothing.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	/// A store item as the purchase events report it (only its id is read).
	public class PurchasableVirtualItem
	{
		public string ID;

		public PurchasableVirtualItem(string itemId)
		{
			ID = itemId;
		}
	}

	/// The store's events. Public static delegates: the stand-in itself raises only the cancel event;
	/// a test may invoke OnMarketPurchase itself to play a paid purchase.
	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase;
		public static Action<PurchasableVirtualItem> OnMarketPurchaseCancelled;
		public static Action<int> OnUnexpectedStoreError;
	}

	public static class SoomlaStore
	{
		/// No payment is possible here: every purchase request ends cancelled.
		public static void BuyMarketItem(string productId, string payload)
		{
			Console.WriteLine("[store] buy " + productId + ": not paid (cancelled)");
			if (StoreEvents.OnMarketPurchaseCancelled != null)
			{
				StoreEvents.OnMarketPurchaseCancelled(new PurchasableVirtualItem(productId));
			}
		}

		/// Nothing was ever bought here, so there is nothing to restore.
		public static void RestoreTransactions()
		{
			Console.WriteLine("[store] restore: nothing bought");
		}
	}
}
