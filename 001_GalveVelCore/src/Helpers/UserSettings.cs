using Android.Content;
using Android.Content.PM;
using Android.App;

namespace GalveVel.Core.Helpers
{
    /// <summary>
    /// Implements a collection of methods to handle persistent values for the application.
    /// <para>This values generally are programmattically read and set but never directly set by user interaction.</para>
    /// </summary>
    public static class UserSettings
    {
        #region Properties

        /// <summary>
        /// Gets the application version string.
        /// </summary>
        public static string ApplicationVersion
        {
            // The version is read from the package manager on every access and is not cached.
            get
            {
                var manager = Application.Context.PackageManager;
                var info = manager.GetPackageInfo(Application.Context.PackageName, PackageInfoFlags.MetaData);
                return info.VersionName;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets an int value from the application config.
        /// </summary>
        /// <param name="key">The value key.</param>
        /// <returns></returns>
        public static int GetIntValue(string  key)
        {
            // Every accessor opens the same private "user-settings" file, so all keys share one
            // namespace across int, string and bool.
            var preferences = Application.Context.GetSharedPreferences("user-settings", FileCreationMode.Private);
            // A missing key gives 0, the same result as a stored 0.
            return preferences.GetInt(key, 0);
        }

        /// <summary>
        /// Gets a string value from the application config.
        /// </summary>
        /// <param name="key">The value key.</param>
        /// <returns></returns>
        public static string GetStringValue(string key)
        {
            var preferences = Application.Context.GetSharedPreferences("user-settings", FileCreationMode.Private);
            // A missing key gives null.
            return preferences.GetString(key, null);
        }

        /// <summary>
        /// Gets a boolean value from the application config.
        /// </summary>
        /// <param name="key">The value key.</param>
        /// <returns></returns>
        public static bool GetBoolValue(string  key)
        {
            var preferences = Application.Context.GetSharedPreferences("user-settings", FileCreationMode.Private);
            // A missing key gives false, the same result as a stored false.
            return preferences.GetBoolean(key, false);
        }

        /// <summary>
        /// Sets an int value to the application config.
        /// </summary>
        /// <param name="key">The value key.</param>
        /// <param name="value">The value</param>
        public static void SetIntValue(string key, int value)
        {
            var preferences = Application.Context.GetSharedPreferences("user-settings", FileCreationMode.Private);
            var editor = preferences.Edit();
            editor.PutInt(key, value);
            // Commit writes synchronously, so calling it from the interface thread blocks until
            // the value is stored.
            editor.Commit();
        }

        /// <summary>
        /// Sets a string value to the application config.
        /// </summary>
        /// <param name="key">The value key.</param>
        /// <param name="value">The value</param>
        public static void SetStringValue(string key, string value)
        {
            var preferences = Application.Context.GetSharedPreferences("user-settings", FileCreationMode.Private);
            var editor = preferences.Edit();
            editor.PutString(key, value);
            // A null value passed to PutString is committed like any other value.
            editor.Commit();
        }

        /// <summary>
        /// Sets a boolean value to the application config.
        /// </summary>
        /// <param name="key">The value key.</param>
        /// <param name="value">The value</param>
        public static void SetBoolValue(string key, bool value)
        {
            var preferences = Application.Context.GetSharedPreferences("user-settings", FileCreationMode.Private);
            var editor = preferences.Edit();
            editor.PutBoolean(key, value);
            // Commit is synchronous here as in the other setters.
            editor.Commit();
        }

        #endregion
    }
}
