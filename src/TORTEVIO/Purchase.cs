/*
 * Describes store goods and purchase records. Goods pairs a StoreItemType with its Google Play and
 * Apple ids, a Unity IAP ProductType and a price, and GoodsInfos holds a fixed catalog of nine
 * goods and looks them up by store id or item type. PurchaseInfo carries one purchase's receipt
 * fields and decides whether it has a usable receipt. IOSReceipt, IOSPurchaseResult and
 * GooglePlay.Result only hold store receipt fields. Every lookup walks the list in order and
 * returns the first match or null.
 */
using System.Collections.Generic;
using UnityEngine.Purchasing;
using TORTEVIO.Server;
using TORTEVIO.Storage;

namespace TORTEVIO
{
    public sealed class Purchase
    {
        public Purchase()
        {

        }

        public class Goods
        {
            public string GooglePlayProductId;
            public string AppleProductId;
            public StoreItemType StoreItemType;
            public ProductType ProductType;
            public string ProductName;
            public double Price;

            /// <summary>
            /// Calls Init first, then sets StoreItemType and ProductName, which is the enum
            /// member's name; e.g. StoreItemType.샛별_20 gives "샛별_20". The single ProductType
            /// argument, named for Google Play, is used for both stores.
            /// </summary>
            public Goods(StoreItemType storeItemType, string googlePlayProductId, string appleProductId, ProductType GooglePlayProductType, double price)
            {
                Init(googlePlayProductId, appleProductId, GooglePlayProductType, price);

                StoreItemType = storeItemType;
                ProductName = storeItemType.ToString();
            }

            /// <summary>
            /// Returns the Google Play id, so any lookup through ProductId compares Google ids
            /// only; Apple ids are read from AppleProductId.
            /// </summary>
            public string ProductId
            {
                get { return GooglePlayProductId; }
            }

            private void Init(string googlePlayProductId, string appleProductId, ProductType GooglePlayProductType, double price)
            {
                GooglePlayProductId = googlePlayProductId;
                AppleProductId = appleProductId;
                ProductType = GooglePlayProductType;
                Price = price;
            }
        }

        public class GoodsInfos
        {
            /// <summary>
            /// Nine goods, built anew for each GoodsInfos instance. The first five use ids ruby_1
            /// to ruby_5 and the last four use ruby_1_2 to ruby_1_5, and every Apple id is the
            /// Google id with "bm_" in front. Prices repeat in pairs, e.g. ruby_2 and ruby_1_2 both
            /// cost 3300.
            /// </summary>
            public List<Goods> Goodses = new List<Goods>()
            {
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_20,        "ruby_1", "bm_ruby_1", ProductType.Consumable,   1100),
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_60,        "ruby_2", "bm_ruby_2", ProductType.Consumable,   3300),
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_100,       "ruby_3", "bm_ruby_3", ProductType.Consumable,   5500),
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_200,       "ruby_4", "bm_ruby_4", ProductType.Consumable,   11000),
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_400,       "ruby_5", "bm_ruby_5", ProductType.Consumable,   22000),

                new Goods(TORTEVIO.Storage.StoreItemType.샛별_60_6,     "ruby_1_2", "bm_ruby_1_2", ProductType.Consumable, 3300),
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_100_20,     "ruby_1_3", "bm_ruby_1_3", ProductType.Consumable, 5500),
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_200_60,     "ruby_1_4", "bm_ruby_1_4", ProductType.Consumable, 11000),
                new Goods(TORTEVIO.Storage.StoreItemType.샛별_400_160,    "ruby_1_5", "bm_ruby_1_5", ProductType.Consumable, 22000),
            };

            /// <summary>
            /// The ordinal comparison is case-sensitive, so "Ruby_1" finds nothing. A null argument
            /// also finds nothing, because every listed id is non-null.
            /// </summary>
            public Goods FindGoodsByProductId(string googleProductId)
            {
                foreach (var g in Goodses)
                {
                    if (string.Equals(g.ProductId, googleProductId, System.StringComparison.Ordinal)) return g;
                }
                return null;
            }

            /// <summary>
            /// Compares against ProductId in the same way as FindGoodsByProductId, so both give the
            /// same result for any input.
            /// </summary>
            public Goods FindGoodsByGoogleProductId(string googleProductId)
            {
                foreach (var g in Goodses)
                {
                    if (string.Equals(g.ProductId, googleProductId, System.StringComparison.Ordinal)) return g;
                }
                return null;
            }

            /// <summary>
            /// Matches the Apple id; e.g. "bm_ruby_3" returns the 샛별_100 entry, while "ruby_3"
            /// returns null here.
            /// </summary>
            public Goods FindGoodsByAppstoreProductId(string appstoreProductId)
            {
                foreach (var g in Goodses)
                {
                    if (string.Equals(g.AppleProductId, appstoreProductId, System.StringComparison.Ordinal)) return g;
                }
                return null;
            }

            /// <summary>
            /// None returns null at once; any other value returns the first entry with that item
            /// type, or null when the type is not listed.
            /// </summary>
            public Goods FindGoods(StoreItemType storeItemType)
            {
                if (storeItemType == TORTEVIO.Storage.StoreItemType.None) return null;

                foreach (var g in Goodses)
                {
                    if (g.StoreItemType == storeItemType) return g;
                }
                return null;
            }
        }

        public sealed class PurchaseInfo
        {
            public StoreItemType StoreItemType;
            public PurchaseStore PurchaseStore;

            public string OrderId;
            public string ProductId;
            public string ProductName;
            public string PurchaseToken;

            public double Price;

            public string DiskKey;

            public PurchaseInfo(StoreItemType storeItemType)
            {
                StoreItemType = storeItemType;
            }

            /// <summary>
            /// True only when OrderId and PurchaseToken both have more than five characters. The
            /// null-or-empty test runs first, so Length is never read on null. E.g. lengths 6 and 5
            /// give false, and 6 and 6 give true.
            /// </summary>
            public bool HaveReceipt()
            {
                if (string.IsNullOrEmpty(OrderId) || string.IsNullOrEmpty(PurchaseToken))
                {
                    return false;
                }

                if (OrderId.Length > 5 && PurchaseToken.Length > 5)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        #region IOS
        public class IOSReceipt
        {
            public string Store;
            public string TransactionID;
            public string Payload;
        }

        /// <summary>
        /// Field holder for an iOS purchase: availability, transaction id, receipt flag, the
        /// product's definition ids and type, and its localized metadata.
        /// </summary>
        public class IOSPurchaseResult
        {
            public bool availableToPurchase;
            public string transactionID;
            public bool hasReceipt;

            public Definition definition;
            public Metadata metadata;

            public class Definition
            {
                public string id;
                public string storeSpecificId;
                public int type;
            }
            public class Metadata
            {
                public string localizedPriceString;
                public string localizedTitle;
                public string localizedDescription;
                public string isoCurrencyCode;
                public float localizedPrice;
            }

        }
        #endregion

        #region GooglePlay
        public sealed class GooglePlay
        {
            /// <summary>
            /// Every field, including purchaseTime and purchaseState, is kept as a string and
            /// nothing here converts them.
            /// </summary>
            public sealed class Result
            {
                public string orderId;
                public string productId;
                public string purchaseTime;
                public string purchaseState;
                public string purchaseToken;
            }
        }
        #endregion
    }

}
