namespace TORTEVIO.UI.Group.PenguinHouse
{
    /// <summary>
    /// Static senders that queue PenguinHouse events for the UI manager. Each writes a group header
    /// with a call index (FromGroupInner.Kind), then the arguments in order.
    /// </summary>
    public sealed class CallToMgr
    {
        public static void LeaveGame(int NoUse)
        {
            var Mgr = IUIVVMgr.GetMgr();

            // Writes into the buffer for the next frame, alternating between two buffers by frame
            // parity, so the current frame's buffer is not touched.
            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 0, carrying one int that is still pushed so the payload shape stays
            // fixed.
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PenguinHouse)), 0);
            FromGroup.AddExternCall(NoUse);
        }
        public static void PausePenguinHouseButtonClick(bool isExit)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 1; the index must match the receiver's table.
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PenguinHouse)), 1);
            FromGroup.AddExternCall(isExit);
        }
        public static void PenguinHouseGameState(bool play)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 2; the receiver reads one bool, true while play is running.
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PenguinHouse)), 2);
            FromGroup.AddExternCall(play);
        }
        public static void SendPenguinHouseResult(string ComboInfo, int FailedCount, int Score, float PlayTime)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 3; the four values must stay in this order and keep these types, because
            // the receiver reads them positionally (string, int, int, float).
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.PenguinHouse)), 3);
            FromGroup.AddExternCall(ComboInfo);
            FromGroup.AddExternCall(FailedCount);
            FromGroup.AddExternCall(Score);
            FromGroup.AddExternCall(PlayTime);
        }
    }
}
