/// <summary>
/// Lazily creates one shared GLinkAndroid, stopping its widget and turning off widget display on
/// SDK unload when it is first created.
/// </summary>
public class GLink
{
	public static IGLink sharedInstance()
	{
		if (null==glink) { glink = new GLinkAndroid ();
            glink.stopWidget(); glink.setShowWidgetWhenUnloadSDK(false); }
		return glink;
	}

	private static IGLink glink = null;
}
