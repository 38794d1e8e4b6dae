/*
 * Sends a store purchase to the server. GetFromPool copies the store, the item type and the
 * store's order id, product id and purchase token into the shared Req. ParseRes turns the reply
 * into a Res with only the IRes base fields, or null.
 */
using System;
using Newtonsoft.Json.Linq;
using TORTEVIO.Server;
using TORTEVIO.Storage;

namespace P
{
    public sealed class Purchase : IPacket
    {
        public Purchase() : base(Packet.Purchase)
        {
            IReqData = gReq;
        }
        private static Req gReq = new Req();

        public sealed class Req : IReq
        {
            public PurchaseStore PurchaseStore;
            public StoreItemType Item;

            public string orderId;
            public string productId;
            public string purchaseToken;

            public Req() : base(P.Packet.Purchase)
            {

            }

            /// <summary>
            /// Strings are stored as passed. No length or null check happens here, unlike
            /// PurchaseInfo.HaveReceipt, which rejects values of five characters or fewer.
            /// </summary>
            public static Req GetFromPool(PurchaseStore purchaseStore, StoreItemType item, string orderId, string productId, string purchaseToken)
            {
                gReq.PurchaseStore = purchaseStore;
                gReq.Item = item;

                gReq.orderId = orderId;
                gReq.productId = productId;
                gReq.purchaseToken = purchaseToken;

                return gReq;
            }

            public override P.IRes ParseRes(string text)
            {
                try
                {
                    return TORTEVIO.Json.F.ToObject<Res>(text);
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        public sealed class Res : IRes
        {
            public Res() : base(P.Packet.Purchase, null)
            {
            }

            public Res(JObject serverUd) : base(P.Packet.Purchase, serverUd)
            {
            }
        }
    }
}
