namespace T.Unity
{
    /// <summary>
    /// Objects the boot creates by name to hold the game's singletons; Size is their count.
    /// </summary>
    public enum SpecialGameObject
    {
        ApiGameObject,
        SingletonGameObject,
        AdsGameObject,
        PurchaseManager,
        UserDataGameObject,
        Size,
    }

    /// <summary>
    /// Unity tags, named as in the project's tag list.
    /// </summary>
    public enum Tags
    {
        EventSystem,
        GoldStar,
        SilverStar,
        BadObject,
    }
}
