// Stand-in for Unity IAP (UnityEngine.Purchasing, a store SDK that can't be had here): not the SDK, only
// the members the game's code calls. The game names product kinds only; it makes no purchase through it.
namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable = 0,
        NonConsumable = 1,
        Subscription = 2,
    }
}
