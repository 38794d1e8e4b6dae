/*
 * Queues a nickname-check request. CheckNickname writes a NicknameWindow header with event 0,
 * followed by the name, into the FromGroup chosen by next-frame parity.
 * CallToMgrInner.CheckNickname mirrors that payload as a struct.
 */
namespace TORTEVIO.UI.Group.NicknameWindow
{
    public sealed class CallToMgr
    {
    	public static void CheckNickname(string Name)
    	{
    		IUIVVMgr mgr = IUIVVMgr.GetMgr();
    		int cIndex = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup curFromGroup = mgr.FromGroups[ cIndex ];
    		curFromGroup.AddFromGroupHeader( TORTEVIO.UI.Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.NicknameWindow ), 0 );
    		curFromGroup.AddExternCall( Name );
    	}
    }

    public class CallToMgrInner
    {
    	public struct CheckNickname
    	{
    		public string Name;
    	}
    }
}
