namespace T.Service
{
    /// <summary>
    /// What Server does with a reply whose Result is Err.Unknown. The first member is the
    /// default of P.PacketPolicy.
    /// </summary>
    public enum HandleUnknonwError
    {
        Retry,
    }

    /// <summary>
    /// What Server does before each new try after a failed send.
    /// </summary>
    public enum HandleHttpError
    {
        AskToRetryPopup,
    }

    /// <summary>
    /// What Server does when the last try has failed: the DisconnnectWithServer popup (the packet
    /// stays open until that popup is answered), or hand null to the caller and close the packet.
    /// </summary>
    public enum HandleHttpErrorMaxTry
    {
        OpenNetworkConnectionAlert_Popup,
        Nothing,
    }
}
