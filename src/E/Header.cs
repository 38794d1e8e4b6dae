namespace E
{
    /// <summary>
    /// One member per event class, named exactly as the class (EventManager.TypeToEventHeader
    /// maps a class to its header by name). A value is main type * C.Id.MainTypeStartOffset +
    /// sub id * C.Id.SubTypeStartOffset + index, so Api.Id.IdToSubTypeIndex gives the event's
    /// T.SubId.Event back.
    /// </summary>
    public enum Header
    {
        // sub id None
        None = 0,
        // sub id Packet
        ResponsePacket = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Packet + 0,
        BeginSendPacket = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Packet + 1,
        EndSendPacket = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Packet + 2,
        // sub id Input
        BeginTouch = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Input + 0,
        EndTouch = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Input + 1,
        Touching = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Input + 2,
        // sub id Window
        OpenWindow = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Window + 0,
        SelectCountry = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Window + 1,
        PopupEvent = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Window + 2,
        StarGame = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Window + 3,
        // sub id Game
        ReadyToPlay = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Game + 0,
        UpdateSceneStart = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Game + 1,
        SetOption = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Game + 2,
        LogOut = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Game + 3,
        Reconnect = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Game + 4,
        // sub id Ads
        ShowAds = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Ads + 0,
        ResultAds = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Ads + 1,
        // sub id Store
        PaymentItem = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Store + 0,
        UseFreeItem = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Store + 1,
        // sub id Sound
        PlayBGM = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Sound + 0,
        PlaySFX = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Sound + 1,
        PlayCombo = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Sound + 2,
        ButtonClick = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Sound + 3,
        LogoOff = C.Id.MainTypeStartOffset * (int)T.Id.MainType.Event + C.Id.SubTypeStartOffset * (int)T.SubId.Event.Sound + 4,
    }

    /// <summary>
    /// What kind of button a click came from; SoundManager picks the click sound by it.
    /// </summary>
    public enum ButtonClickType
    {
        EnableButton,
        DisableButton,
        AchievementButton,
        SellButton,
        Common,
        MemoryGame,
        Normal,
    }
}
