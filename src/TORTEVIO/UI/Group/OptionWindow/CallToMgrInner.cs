/*
 * Payload structs for OptionWindow calls: a close flag and an integer menu code.
 */
namespace TORTEVIO.UI.Group.OptionWindow
{
    public class CallToMgrInner
    {
    	public struct OptionCloseButtonClick
    	{
    		public bool isExit;
    	}

    	public struct OptionMenuButtonClick
    	{
    		public int OptionMenuType;
    	}
    }
}
