// Stand-in for the "Simple Android Notifications" plug-in (a device's notification service):
// it prints and keeps each notification it schedules, and empties them on CancelAll.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon
    {
        Message
    }

    public static class NotificationManager
    {
        public static readonly List<string> scheduled = new List<string>();

        public static void SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
        {
            string notification = "in " + delay + ": " + title + " " + message;
            scheduled.Add(notification);
            Player.Print("[notification] " + notification);
        }

        public static void CancelAll()
        {
            scheduled.Clear();
            Player.Print("[notification] all cancelled");
        }
    }
}
