// Stand-in for the OnePF OpenIAB in-app billing plug-in. No store is reached: billing is
// supported, the inventory is empty, and a purchase answers unpaid unless a test's own call to
// MarkPaid has marked that sku paid.
using System;
using System.Collections.Generic;

namespace OnePF {
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }

	public class Options {
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public string[] prefferedStoreNames;
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
	}

	public static class OpenIAB_Android {
		public const string STORE_GOOGLE = "com.google.play";
	}

	public class Inventory { }

	public class Purchase {
		public string Sku;
		public override string ToString() { return "Purchase " + Sku; }
	}

	public static class OpenIABEventManager {
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<Inventory> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;
		public static Action<Purchase> purchaseSucceededEvent;
		public static Action<int, string> purchaseFailedEvent;
		public static Action<Purchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
	}

	public static class OpenIAB {
		internal static HashSet<string> paid = new HashSet<string>();

		// For tests only: the next purchase of this sku succeeds.
		public static void MarkPaid(string sku) { paid.Add(sku); }

		public static void mapSku(string sku, string storeName, string storeSku) { }
		public static void init(Options options) { OpenIABEventManager.billingSupportedEvent?.Invoke(); }
		public static void queryInventory() { OpenIABEventManager.queryInventorySucceededEvent?.Invoke(new Inventory()); }
		public static void purchaseProduct(string sku, string developerPayload) {
			if (paid.Contains(sku)) OpenIABEventManager.purchaseSucceededEvent?.Invoke(new Purchase { Sku = sku });
			else OpenIABEventManager.purchaseFailedEvent?.Invoke(1, "Purchase of " + sku + " was not paid");
		}
	}
}
