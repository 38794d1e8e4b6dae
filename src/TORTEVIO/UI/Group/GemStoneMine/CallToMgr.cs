/*
 * Queues calls from the gem stone mine screen to the UI manager. Each method picks one of the
 * manager's two FromGroups entries by frame parity and writes a header with the GemStoneMine group
 * index and a call number from 0 to 3. It then appends the arguments in parameter order. Only the
 * call number and the order of the values are written, so together they are what identify each
 * entry and its data.
 */
using UnityEngine;

namespace TORTEVIO.UI.Group.GemStoneMine
{
    public sealed class CallToMgr
    {
        public static void GemStoneMineGameState(bool Play, bool Clear)
        {
            var Mgr = IUIVVMgr.GetMgr();

            // (frameCount + 1) % 2 picks the entry by frame parity: on frame 10 it writes to
            // FromGroups[1], and on frame 11 to FromGroups[0].
            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            // The second header argument is this method's call number; LeaveGame uses 1,
            // PauseGemStoneMineButtonClick 2 and SendGemStoneMineResult 3.
            FromGroup.AddFromGroupHeader((TORTEVIO.UI.Enum.Group.EnumToIndex(UI.K.Group.GemStoneMine)), 0);
            FromGroup.AddExternCall(Play);
            FromGroup.AddExternCall(Clear);
        }
        public static void LeaveGame(int NoUse)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            FromGroup.AddFromGroupHeader((TORTEVIO.UI.Enum.Group.EnumToIndex(UI.K.Group.GemStoneMine)), 1);
            FromGroup.AddExternCall(NoUse);
        }
        public static void PauseGemStoneMineButtonClick(bool isExit)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            FromGroup.AddFromGroupHeader((TORTEVIO.UI.Enum.Group.EnumToIndex(UI.K.Group.GemStoneMine)), 2);
            FromGroup.AddExternCall(isExit);
        }
        public static void SendGemStoneMineResult(int CollectCount, int Score, int NazarCount, float RemainTime, float PlayTime)
        {
            var Mgr = IUIVVMgr.GetMgr();

            var FromGroupIndex = (UnityEngine.Time.frameCount + 1) % 2;
            var FromGroup = Mgr.FromGroups[FromGroupIndex];
            FromGroup.AddFromGroupHeader((TORTEVIO.UI.Enum.Group.EnumToIndex(UI.K.Group.GemStoneMine)), 3);
            // Five values follow the header: the three ints first, then the two floats, in this
            // exact order.
            FromGroup.AddExternCall(CollectCount);
            FromGroup.AddExternCall(Score);
            FromGroup.AddExternCall(NazarCount);
            FromGroup.AddExternCall(RemainTime);
            FromGroup.AddExternCall(PlayTime);
        }
    }
}
