/*
 * Names six notification icon choices, numbered 0 to 5, with Bell first.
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
	}
}
