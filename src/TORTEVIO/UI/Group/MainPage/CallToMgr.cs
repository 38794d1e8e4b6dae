/*
 * Static entry points that queue MainPage events for the UI manager. Each method picks one of the
 * manager's two FromGroups by frame parity. It writes a header naming the MainPage group and an
 * event number: 0 for a banner click, 1 for a menu click, 2 for a review view. It then appends its
 * single int argument as the call's payload.
 */
namespace TORTEVIO.UI.Group.MainPage
{
    public sealed class CallToMgr
    {
    	public static void GameBannerClick(int GameType)
    	{
    		IUIVVMgr mgr = IUIVVMgr.GetMgr();
    		// Selects the buffer by the parity of the next frame, so frame 10 writes to
    		// FromGroups[1] and frame 11 writes to FromGroups[0].
    		int cIndex = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup curFromGroup = mgr.FromGroups[ cIndex ];
    		curFromGroup.AddFromGroupHeader( TORTEVIO.UI.Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.MainPage ), 0 );
    		curFromGroup.AddExternCall( GameType );
    	}

    	public static void MenuButtonClick(int MenuType)
    	{
    		IUIVVMgr mgr = IUIVVMgr.GetMgr();
    		int cIndex = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup curFromGroup = mgr.FromGroups[ cIndex ];
    		curFromGroup.AddFromGroupHeader( TORTEVIO.UI.Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.MainPage ), 1 );
    		curFromGroup.AddExternCall( MenuType );
    	}

    	public static void ReviewBannerView(int NoValue)
    	{
    		IUIVVMgr mgr = IUIVVMgr.GetMgr();
    		int cIndex = (UnityEngine.Time.frameCount + 1) % 2;
            FromGroup curFromGroup = mgr.FromGroups[ cIndex ];
    		curFromGroup.AddFromGroupHeader( TORTEVIO.UI.Enum.Group.EnumToIndex( TORTEVIO.UI.K.Group.MainPage ), 2 );
    		curFromGroup.AddExternCall( NoValue );
    	}
    }
}
