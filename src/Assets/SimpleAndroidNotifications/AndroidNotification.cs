/*
 * Holds the settings for one Android notification as public fields; sound, vibration and showing
 * while the app is in the foreground all default to on.
 */
using UnityEngine;
using UnityEngine.Advertisements;

namespace Assets.SimpleAndroidNotifications
{
    public class AndroidNotification
    {
        public int Id;
        public System.TimeSpan Delay;
        public string Title;
        public string Message;
        public string Subtitle;
        public NotificationIcon Icon;
        public Color IconColor;
        public string IconName;
        public bool ShowInForeground = true;
        public bool Sound = true;
        public bool Vibrate = true;
    }
}
