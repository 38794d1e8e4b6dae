using System.Collections;
using UnityEngine;
using UnityEngine.Purchasing;
using TORTEVIO.UI;

// In S, beside the other managers: SceneStarter.InitSingleton adds it only while no object is named like
// its type, and the object that holds it is named "PurchaseManager" (T.Unity.SpecialGameObject).
namespace S
{
    /// <summary>
    /// Buys store items (E.PaymentItem) through the platform store, then hands the receipt to the
    /// game server (Melvania.Game.F.Purchase_v2), which credits the item.
    /// </summary>
    public class PurchaseManager : MonoBehaviour, IStoreListener
    {
        static PurchaseManager gInstance;
        public static PurchaseManager Instance
        {
            get
            {
                Utl.DevCheck.AssertSingtonInstanceMustBeInitialized(gInstance);
                return gInstance;
            }
        }

        TORTEVIO.Purchase.GoodsInfos _goodsInfos = new TORTEVIO.Purchase.GoodsInfos();
        IStoreController _storeController;
        T.GameObjectEvents _gameObjectEvents;

        void Awake()
        {
            Utl.DevCheck.AssertSingtonInstanceMustBeNull(gInstance);
            gInstance = this;
        }

        IEnumerator Start()
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            foreach (var goods in _goodsInfos.Goodses)
            {
                builder.AddProduct(goods.ProductId, goods.ProductType);
            }
            UnityPurchasing.Initialize(this, builder);

            _gameObjectEvents = new T.GameObjectEvents(this)
                .Registe<E.PaymentItem>(e => Buy(e.StoreItemType));
            _gameObjectEvents.EndRegiste();

            Api.Process.SendSignal<PurchaseManager>();
            yield return null;
        }

        void Buy(TORTEVIO.Storage.StoreItemType storeItemType)
        {
            var goods = _goodsInfos.FindGoods(storeItemType);
            if (goods == null || _storeController == null)
            {
                Failed();
                return;
            }
            _storeController.InitiatePurchase(goods.ProductId);
        }

        /// <summary>
        /// Shows the failure and lets the player buy again (UI.G.Purchase).
        /// </summary>
        void Failed()
        {
            UIVVMgr.Me.OpenPopupWindow(TORTEVIO.Game.PopupType.PurchaseFailed);
            UI.G.Purchase = false;
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            _storeController = controller;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
        }

        /// <summary>
        /// The store took the payment: the receipt goes to the game server.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            var product = args.purchasedProduct;
            var goods = _goodsInfos.FindGoodsByProductId(product.definition.id);
            if (goods == null)
            {
                Failed();
                return PurchaseProcessingResult.Complete;
            }

            var purchaseInfo = new TORTEVIO.Purchase.PurchaseInfo(goods.StoreItemType);
            purchaseInfo.PurchaseStore = C.PurchaseStore;
            purchaseInfo.ProductId = goods.ProductId;
            purchaseInfo.ProductName = goods.ProductName;
            purchaseInfo.Price = goods.Price;
            ReadReceipt(product.receipt, purchaseInfo);

            if (purchaseInfo.HaveReceipt() == false)
            {
                Failed();
                return PurchaseProcessingResult.Complete;
            }
            Melvania.Game.F.Purchase_v2(purchaseInfo);
            return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// A cancel by the player only lets him buy again; other failures are shown.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            if (failureReason == PurchaseFailureReason.UserCancelled)
            {
                UI.G.Purchase = false;
                return;
            }
            Failed();
        }

        /// <summary>
        /// The store receipt is {Store, TransactionID, Payload}; on Google Play the Payload holds the
        /// purchase data ("json") with orderId and purchaseToken, on the App Store the Payload is the
        /// receipt itself.
        /// </summary>
        static void ReadReceipt(string receiptText, TORTEVIO.Purchase.PurchaseInfo purchaseInfo)
        {
            if (string.IsNullOrEmpty(receiptText))
            {
                return;
            }

            var receipt = TORTEVIO.Json.F.ToObject<TORTEVIO.Purchase.IOSReceipt>(receiptText);
            if (C.PurchaseStore == TORTEVIO.Server.PurchaseStore.GooglePlay)
            {
                var payload = TORTEVIO.Json.F.Parse(receipt.Payload);
                var result = TORTEVIO.Json.F.ToObject<TORTEVIO.Purchase.GooglePlay.Result>((string)payload["json"]);
                purchaseInfo.OrderId = result.orderId;
                purchaseInfo.PurchaseToken = result.purchaseToken;
            }
            else
            {
                purchaseInfo.OrderId = receipt.TransactionID;
                purchaseInfo.PurchaseToken = receipt.Payload;
            }
        }
    }
}
