/*
 * Queues ShiningStar calls into one of the manager's two FromGroups, chosen by the parity of the
 * next frame. Each call writes a group header with its call id (0 pause, 1 result, 2 game state),
 * followed by its arguments in order.
 */
namespace TORTEVIO.UI.Group.ShiningStar
{
    public sealed class CallToMgr
    {
        public static void PauseShiningStarButtonClick(bool isExit)
        {
            IUIVVMgr mgr = IUIVVMgr.GetMgr();
            // For frameCount 10, (10 + 1) % 2 = 1 selects FromGroups[1]; on frame 11 it is 0, so
            // consecutive frames alternate between the two groups.
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup g = mgr.FromGroups[index];
            g.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ShiningStar), 0);
            g.AddExternCall(isExit);
        }
        public static void SendShiningStarResult(int GoldStar, int SilverStar, int Bomb, int Phase, int Score, float PlayTime)
        {
            IUIVVMgr mgr = IUIVVMgr.GetMgr();
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup g = mgr.FromGroups[index];
            g.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ShiningStar), 1);
            // The six values follow the header in this fixed order: gold, silver, bomb, phase,
            // score, play time.
            g.AddExternCall(GoldStar);
            g.AddExternCall(SilverStar);
            g.AddExternCall(Bomb);
            g.AddExternCall(Phase);
            g.AddExternCall(Score);
            g.AddExternCall(PlayTime);
        }
        public static void ShiningStarGameState(bool play)
        {
            IUIVVMgr mgr = IUIVVMgr.GetMgr();
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup g = mgr.FromGroups[index];
            g.AddFromGroupHeader(Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.ShiningStar), 2);
            g.AddExternCall(play);
        }
    }
}
