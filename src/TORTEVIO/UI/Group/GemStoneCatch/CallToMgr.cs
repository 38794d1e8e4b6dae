/*
 * Queues requests for the GemStoneCatch group on the manager's FromGroups. Each method picks a
 * buffer, writes a header with the group's index and a fixed subtype (0 game state, 1 leave, 2
 * pause, 3 result), then appends its arguments in parameter order. The methods share no state, and
 * every call builds its own entry.
 */
using UnityEngine;

namespace TORTEVIO.UI.Group.GemStoneCatch
{
    /// <summary>
    /// 보석사냥왕 미니게임 관련 호출
    /// </summary>
    public sealed class CallToMgr
    {
        /// <summary>
        /// 보석사냥왕 게임 상태
        /// </summary>
        public static void GemStoneCatchGameState(bool play)
        {
            IUIVVMgr instance = IUIVVMgr.GetMgr();
            // The buffer alternates by frame. Frame 10 gives (10 + 1) % 2 = 1 and frame 11 gives
            // 0, so calls made on consecutive frames land in different FromGroups.
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = instance.FromGroups[index];
            int fromId = Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.GemStoneCatch);
            int subType = 0;
            // The header goes in before any argument, so each entry starts with the group index
            // and subtype.
            fromGroup.AddFromGroupHeader(fromId, subType);
            fromGroup.AddExternCall(play);
        }

        /// <summary>
        /// 미니게임 종료
        /// </summary>
        public static void LeaveGame(int NoUse)
        {
            IUIVVMgr instance = IUIVVMgr.GetMgr();
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = instance.FromGroups[index];
            int fromId = Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.GemStoneCatch);
            int subType = 1;
            fromGroup.AddFromGroupHeader(fromId, subType);
            fromGroup.AddExternCall(NoUse);
        }
        /// <summary>
        /// 일시 정지
        /// </summary>
        public static void PauseGemStoneCatchButtonClick(bool isExit)
        {
            IUIVVMgr instance = IUIVVMgr.GetMgr();
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = instance.FromGroups[index];
            int fromId = Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.GemStoneCatch);
            int subType = 2;
            fromGroup.AddFromGroupHeader(fromId, subType);
            fromGroup.AddExternCall(isExit);
        }
        /// <summary>
        /// 보석사냥왕 게임 결과
        /// </summary>
        public static void SendGemStoneCatchResult(string ComboInfo,
    int Score,
    int IlenoarCount,
    float PlayTime)
        {
            IUIVVMgr instance = IUIVVMgr.GetMgr();
            int index = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup fromGroup = instance.FromGroups[index];
            int fromId = Enum.Group.EnumToIndex(TORTEVIO.UI.K.Group.GemStoneCatch);
            int subType = 3;
            fromGroup.AddFromGroupHeader(fromId, subType);
            
            // Four arguments follow the subtype 3 header, in the same order as the method's
            // parameters.
            fromGroup.AddExternCall(ComboInfo);
fromGroup.AddExternCall(Score);
fromGroup.AddExternCall(IlenoarCount);
fromGroup.AddExternCall(PlayTime);
        }

    }
}
