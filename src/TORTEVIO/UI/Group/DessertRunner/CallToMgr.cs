namespace TORTEVIO.UI.Group.DessertRunner
{
    /// <summary>
    /// Static senders that queue DessertRunner events for the UI manager. Each writes a group
    /// header with a call index (FromGroupInner.Kind), then the arguments in order.
    /// </summary>
    public sealed class CallToMgr
    {
        public static void DessertRunnerGameState(bool play)
        {
            var Mgr = IUIVVMgr.GetMgr();

            // Writes into the buffer for the next frame, alternating between two buffers by frame
            // parity, so the current frame's buffer is not touched.
            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 0; the receiver reads one bool, true while play is running.
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.DessertRunner)), 0);
            FromGroup.AddExternCall(play);
        }
        public static void DessertRunnerLeaveGame(bool NoUse)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 1, carrying one bool that is still pushed so the payload shape stays
            // fixed.
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.DessertRunner)), 1);
            FromGroup.AddExternCall(NoUse);
        }
        public static void PauseDessertRunnerButtonClick(bool isExit)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 2; the index must match the receiver's table.
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.DessertRunner)), 2);
            FromGroup.AddExternCall(isExit);
        }
        public static void SendDessertRunnerResult(int Step1, int Step2, int Step3, int Step4, int Score, float QuestionTime, float PlayTime)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // Call index 3; the five ints and then the two floats must stay in this order and keep
            // these types, because the receiver reads them positionally.
            FromGroup.AddFromGroupHeader((Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.DessertRunner)), 3);
            FromGroup.AddExternCall(Step1);
            FromGroup.AddExternCall(Step2);
            FromGroup.AddExternCall(Step3);
            FromGroup.AddExternCall(Step4);
            FromGroup.AddExternCall(Score);
            FromGroup.AddExternCall(QuestionTime);
            FromGroup.AddExternCall(PlayTime);
        }
    }
}
