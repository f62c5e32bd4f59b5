// Stand-in of the phone: launches the Android head's launcher activity, shows the current page as
// text, takes taps and other commands a line each from standard input, and keeps the notifications.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Plugin.LocalNotifications;
using Xamarin.Forms;

namespace Stubs
{
    public class Phone
    {
        public static LocalNotifications Notifications => (LocalNotifications)CrossLocalNotifications.Current;

        /// <summary>The running activity, or null before the first launch.</summary>
        public Activity Activity { get; private set; }

        /// <summary>The page on top.</summary>
        public Page Page => (Application.Current.MainPage as NavigationPage)?.CurrentPage ?? Application.Current.MainPage;

        public static void Main()
        {
            UseStorage(Path.Combine(AppContext.BaseDirectory, "storage"));
            var phone = new Phone();
            phone.Launch();
            phone.Show();
            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                try
                {
                    phone.Run(line);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                phone.Show();
            }
        }

        /// <summary>
        /// The app's personal folder: .NET takes it from HOME (its Documents folder).
        /// </summary>
        public static void UseStorage(string folder)
        {
            Directory.CreateDirectory(Path.Combine(folder, "Documents"));
            Environment.SetEnvironmentVariable("HOME", folder);
        }

        /// <summary>Launches the activity marked MainLauncher with the intent.</summary>
        public void Launch(Intent intent = null)
        {
            var launcher = Assembly.Load("OutubroRosaDroid").GetTypes()
                .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Activity = (Activity)Activator.CreateInstance(launcher);
            lock (Forms.MainThread)
                Activity.Launch(intent ?? new Intent());
        }

        public void Run(string line)
        {
            var command = line.Split(new[] { ' ' }, 2);
            var argument = command.Length > 1 ? command[1] : "";
            lock (Forms.MainThread)
            {
                switch (command[0])
                {
                    case "tap":
                        var element = Elements(Page).First(e => (e as Button)?.Text == argument || e.StyleId == argument);
                        if (element is Button button)
                            button.SendClicked();
                        else
                            ((View)element).GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped((View)element);
                        break;
                    case "set":
                        var parts = argument.Split(' ');
                        var picker = (DatePicker)Elements(Page).First(e => e.StyleId == parts[0]);
                        picker.Date = DateTime.ParseExact(parts[1], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        break;
                    case "back":
                        Application.Current.MainPage.SendBackButtonPressed();
                        break;
                    case "notifications":
                        foreach (var n in Notifications.Scheduled)
                            Console.WriteLine($"{n.Key} {n.Value.NotifyTime:yyyy-MM-dd HH:mm:ss} {n.Value.Title}: {n.Value.Body}");
                        break;
                    case "open":
                        Open(int.Parse(argument));
                        break;
                    default:
                        Console.WriteLine("commands: tap X, set X yyyy-MM-dd, back, notifications, open N, quit");
                        break;
                }
            }
        }

        /// <summary>
        /// Taps notification id: the app gets an intent with its title and message, through the
        /// running activity or by a launch.
        /// </summary>
        private void Open(int id)
        {
            var notification = Notifications.Scheduled[id];
            Notifications.Cancel(id);
            var intent = new Intent().PutExtra("title", notification.Title).PutExtra("message", notification.Body);
            if (Activity == null)
                Launch(intent);
            else
                Activity.Deliver(intent);
        }

        public void Show()
        {
            lock (Forms.MainThread)
            {
                Console.WriteLine("== " + Page.GetType().Name);
                foreach (var element in Elements(Page))
                {
                    if (element is Label label)
                        Console.WriteLine("  " + label.Text);
                    else if (element is Button button)
                        Console.WriteLine($"  [{button.Text}]");
                    else if (element is Image image)
                        Console.WriteLine($"  ({image.StyleId}: {(image.Source as FileImageSource)?.File})");
                    else if (element is DatePicker picker)
                        Console.WriteLine($"  {picker.StyleId}: {picker.Date:yyyy-MM-dd}");
                }
            }
        }

        private static IEnumerable<Element> Elements(Element parent)
        {
            return parent.LogicalChildren.SelectMany(child => new[] { child }.Concat(Elements(child)));
        }
    }
}
