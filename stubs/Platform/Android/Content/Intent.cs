// Stands in for Android.Content.Intent: a request to start another app or screen (browser, mail,
// store page). It only carries its action, data, type, flags and extras; nothing here receives it.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    /// <summary>
    /// Holds an intent's action, data, type, flags and extras. CreateChooser nests the target as an
    /// extra, and ToString prints that extra in place of the data.
    /// </summary>
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456,
        ClearTop = 67108864,
    }

    public partial class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string Type { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        /// <summary>
        /// This stub leaves Data as it is, whereas Android's setType clears any data set before.
        /// </summary>
        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        /// <summary>The action and the data (a chooser's target; an e-mail's recipients as mailto:).</summary>
        public override string ToString()
        {
            object extra;
            if (_extras.TryGetValue(ExtraIntent, out extra))
                return Action + " " + extra;
            string recipients = _extras.TryGetValue(ExtraEmail, out extra) ? " mailto:" + string.Join(",", (string[])extra) : string.Empty;
            return Action + (Data != null ? " " + Data : string.Empty) + recipients;
        }

        public Intent PutExtra(string name, string value) { _extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { _extras[name] = value; return this; }
        public Intent PutExtra(string name, Intent value) { _extras[name] = value; return this; }

    }
}
