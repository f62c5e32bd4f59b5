// Plain stand-in of Android: only what the Android head calls, plus the calls by which the phone
// stand-in (stubs/Phone) runs an activity in Android's order.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity
    {
        public Intent Intent { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnPostResume()
        {
        }

        /// <summary>Launch: OnCreate, then OnPostResume.</summary>
        public void Launch(Intent intent)
        {
            Intent = intent;
            // Real Android also runs OnStart and OnResume between these two calls; this stub runs
            // only OnCreate and OnPostResume, with no saved state.
            OnCreate(null);
            OnPostResume();
        }

        /// <summary>A new intent for the running activity: OnNewIntent, then OnPostResume.</summary>
        public void Deliver(Intent intent)
        {
            // As on Android, the Intent property is left unchanged. Unlike Android, no OnPause or
            // OnResume runs around the new intent.
            OnNewIntent(intent);
            OnPostResume();
        }
    }
}

namespace Android.Content
{
    public class Intent
    {
        /// <summary>Null until an extra is put.</summary>
        public Bundle Extras { get; private set; }

        public Intent PutExtra(string name, string value)
        {
            Extras = Extras ?? new Bundle();
            Extras.PutString(name, value);
            return this;
        }

        public void RemoveExtra(string name)
        {
            Extras?.Remove(name);
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }
}

namespace Android.OS
{
    public class Bundle
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public string GetString(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }

        public void PutString(string key, string value)
        {
            values[key] = value;
        }

        public void Remove(string key)
        {
            values.Remove(key);
        }
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
        }

        public bool IsApplication { get; set; }
    }
}

// MainActivity imports these namespaces but calls nothing in them.
namespace Android.Views
{
    internal class Unused
    {
    }
}

namespace Android.Widget
{
    internal class Unused
    {
    }
}
