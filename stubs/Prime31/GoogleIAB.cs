// Stand-in for Prime31's Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Utils): answers through GoogleIABManager's events as the plug-in does, but nothing is
// ever paid, so a purchase fails; only a test's own AllowNextPurchaseForTest lets the next one through.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;
        public string orderId;

        public override string ToString() { return "<GooglePurchase> productId: " + productId + ", orderId: " + orderId; }
    }

    public class GoogleSkuInfo
    {
        /// <summary>
        /// The plug-in's sku info also carries details such as title, price and description; this
        /// stub fills in only productId.
        /// </summary>
        public string productId;

        public override string ToString() { return "<GoogleSkuInfo> productId: " + productId; }
    }

    public static class GoogleIABManager
    {
        public static event Action billingSupportedEvent;
        public static event Action<string> billingNotSupportedEvent;
        public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static event Action<string> queryInventoryFailedEvent;
        /// <summary>
        /// This stub never raises this event, while the plug-in raises it with the purchase data
        /// and signature before a purchase succeeds.
        /// </summary>
        public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
        public static event Action<GooglePurchase> purchaseSucceededEvent;
        public static event Action<string, int> purchaseFailedEvent;
        public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
        public static event Action<string> consumePurchaseFailedEvent;

        internal static void BillingSupported() { billingSupportedEvent?.Invoke(); }
        internal static void QueryInventorySucceeded(List<GooglePurchase> p, List<GoogleSkuInfo> s) { queryInventorySucceededEvent?.Invoke(p, s); }
        internal static void QueryInventoryFailed(string error) { queryInventoryFailedEvent?.Invoke(error); }
        internal static void PurchaseSucceeded(GooglePurchase purchase) { purchaseSucceededEvent?.Invoke(purchase); }
        internal static void PurchaseFailed(string error, int response) { purchaseFailedEvent?.Invoke(error, response); }
        internal static void ConsumeSucceeded(GooglePurchase purchase) { consumePurchaseSucceededEvent?.Invoke(purchase); }
        internal static void ConsumeFailed(string error) { consumePurchaseFailedEvent?.Invoke(error); }
    }

    public static class GoogleIAB
    {
        // Google Play billing response codes used here.
        const int USER_CANCELED = 1, DEVELOPER_ERROR = 5, ITEM_ALREADY_OWNED = 7;

        static bool initialized;
        static bool nextPurchasePaid;
        static int orders;
        static readonly List<GooglePurchase> owned = new List<GooglePurchase>();

        public static void init(string publicKey)
        {
            // publicKey is ignored here. billingSupportedEvent is raised before init returns,
            // while the plug-in checks billing on the device and answers through the event later.
            initialized = true;
            GoogleIABManager.BillingSupported();
        }

        /// <summary>Reports the purchases owned (only paid ones) among the skus, and the skus.</summary>
        public static void queryInventory(string[] skus)
        {
            if (!initialized)
            {
                GoogleIABManager.QueryInventoryFailed("billing is not initialized");
                return;
            }
            GoogleIABManager.QueryInventorySucceeded(owned.Where(p => skus.Contains(p.productId)).ToList(),
                skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
        }

        /// <summary>Nobody pays here, so the purchase fails, unless a test allowed this one.</summary>
        public static void purchaseProduct(string sku)
        {
            if (!initialized || string.IsNullOrEmpty(sku))
            {
                GoogleIABManager.PurchaseFailed("billing is not initialized or the sku is empty", DEVELOPER_ERROR);
                return;
            }
            if (owned.Any(p => p.productId == sku))
            {
                GoogleIABManager.PurchaseFailed("item already owned: " + sku, ITEM_ALREADY_OWNED);
                return;
            }
            if (!nextPurchasePaid)
            {
                GoogleIABManager.PurchaseFailed("purchase of " + sku + " was not paid", USER_CANCELED);
                return;
            }
            nextPurchasePaid = false;
            GooglePurchase purchase = new GooglePurchase
            {
                productId = sku,
                orderId = "GPA.stand-in." + ++orders
            };
            owned.Add(purchase);
            GoogleIABManager.PurchaseSucceeded(purchase);
        }

        /// <summary>Uses up an owned purchase of that sku so it can be bought again.</summary>
        public static void consumeProduct(string sku)
        {
            GooglePurchase purchase = owned.FirstOrDefault(p => p.productId == sku);
            if (purchase == null)
            {
                GoogleIABManager.ConsumeFailed("item not owned: " + sku);
                return;
            }
            owned.Remove(purchase);
            GoogleIABManager.ConsumeSucceeded(purchase);
        }

        /// <summary>Test-only: the next purchaseProduct goes through as if paid.</summary>
        public static void AllowNextPurchaseForTest() { nextPurchasePaid = true; }
    }

    public static class Utils
    {
        public static void logObject(object obj) { Debug.Log(JsonConvert.SerializeObject(obj)); }
    }
}
