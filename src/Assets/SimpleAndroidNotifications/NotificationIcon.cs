/*
 * Seven icon choices for a notification, Bell through Push.
 */
namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationIcon
	{
        Bell,
        Clock,
        Event,
        Heart,
        Message,
        Star,
        Push
	}
}
