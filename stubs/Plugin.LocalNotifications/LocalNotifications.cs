// Stand-in for the local notifications plugin (not served by NuGet here): it keeps the scheduled
// notifications, so that the phone stand-in can list and open them.
using System;
using System.Collections.Generic;
using Plugin.LocalNotifications.Abstractions;

namespace Plugin.LocalNotifications.Abstractions
{
    public interface ILocalNotifications
    {
        void Show(string title, string body, int id, DateTime notifyTime);
        void Cancel(int id);
    }

    public class Notification
    {
        public string Title;
        public string Body;
        public DateTime NotifyTime;
    }
}

namespace Plugin.LocalNotifications
{
    public class LocalNotifications : ILocalNotifications
    {
        /// <summary>The scheduled notifications by id.</summary>
        public SortedDictionary<int, Notification> Scheduled { get; } = new SortedDictionary<int, Notification>();

        /// <summary>Schedules a notification, replacing one with the same id.</summary>
        public void Show(string title, string body, int id, DateTime notifyTime)
        {
            Scheduled[id] = new Notification { Title = title, Body = body, NotifyTime = notifyTime };
        }

        public void Cancel(int id)
        {
            Scheduled.Remove(id);
        }
    }

    public static class CrossLocalNotifications
    {
        public static ILocalNotifications Current { get; } = new LocalNotifications();
    }
}
