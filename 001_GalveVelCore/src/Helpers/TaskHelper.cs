using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Threading;
using System.Linq;
using System.Xml.Serialization;

using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Runtime;
using Android.Widget;

using Microsoft.Xna.Framework;

using GalveVel.Core.Logic;

namespace GalveVel.Core.Helpers
{
    /// <summary>
    /// Implements a collection of helper functions for common tasks.
    /// </summary>
    public static class TaskHelper
    {
        #region Methods

        #region Public

        /// <summary>
        /// Loads a file from disk relative to application path.
        /// </summary>
        /// <param name="filePath">The path to the file to load.</param>
        /// <returns>
        /// A <see cref="System.IO.Stream" /> containing the contents of the file if exists,
        /// <see langword="null" /> otherwise.
        /// </returns>
        public static Stream LoadFile(string filePath)
        {
            // Any failure while opening or copying is swallowed, so callers cannot tell a missing
            // file from an unreadable one; both give null.
            try
            {
                using (IsolatedStorageFile ifs = GetIsolatedStorageFile())
                {
                    if (!ifs.FileExists(filePath))
                        return null;

                    using (Stream fileStream = ifs.OpenFile(filePath, FileMode.Open))
                    {
                        // The file is copied into memory so the returned stream outlives the
                        // storage file and file stream, which are both closed before the caller
                        // reads it.
                        MemoryStream data = new MemoryStream();
                        fileStream.CopyTo(data);
                        // Rewinding is required because CopyTo leaves the position at the end, and
                        // a caller reading from there would get no bytes.
                        data.Position = 0;
                        return data;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Saves a file to disk relative to application path.
        /// </summary>
        /// <param name="filePath">The path to the file to save.</param>
        /// <param name="data">A <see cref="System.IO.Stream" /> containing the data to save.</param>
        public static void SaveFile(string filePath, Stream data)
        {
            // Failures are swallowed, so a failed save looks the same to the caller as a
            // successful one.
            try
            {
                using (IsolatedStorageFile ifs = GetIsolatedStorageFile())
                {
                    // CreateFile replaces any existing file, so a write that fails part way can
                    // leave a truncated file behind.
                    using (Stream fileStream = ifs.CreateFile(filePath))
                    {
                        // Copying starts at the current position of data, so a stream that was
                        // just written to must be rewound first or nothing is saved.
                        data.CopyTo(fileStream);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Load the current game state from persistent memory.
        /// </summary>
        /// <returns></returns>
        public static GameState LoadGameState()
        {
            // A missing file, unreadable XML or a root element of another type all give null, so
            // callers should treat null as "no saved game".
            try
            {
                using (IsolatedStorageFile ifs = GetIsolatedStorageFile())
                {
                    // This file name must match the one used in SaveGameState.
                    if (!ifs.FileExists("save.dat"))
                        return null;

                    using (Stream s = ifs.OpenFile("save.dat", FileMode.Open))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(GameState));
                        return serializer.Deserialize(s) as GameState;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Save the current gamt state to persistent memory.
        /// </summary>
        /// <param name="state">The state of the game.</param>
        public static void SaveGameState(GameState state)
        {
            // A null state is ignored so that an existing save is never overwritten with nothing.
            if (state == null)
                return;

            try
            {
                MemoryStream data = new MemoryStream();
                XmlSerializer serializer = new XmlSerializer(typeof(GameState));
                serializer.Serialize(data, state);
                data.Position = 0;

                using (IsolatedStorageFile ifs = GetIsolatedStorageFile())
                {
                    // The state is serialized in memory and written to a temporary file first, so
                    // a failure leaves the previous save untouched.
                    using (Stream s = ifs.CreateFile("save.dat.tmp"))
                    {
                        data.CopyTo(s);
                    }

                    if (ifs.FileExists("save.dat"))
                        ifs.DeleteFile("save.dat");
                    ifs.MoveFile("save.dat.tmp", "save.dat");
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens a web page on the system default browser.
        /// </summary>
        /// <param name="url">The Url of the web page to open.</param>
        public static void OpenBrowser(string url)
        {
            var webIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            // NewTask is set so the browser starts as its own task.
            webIntent.SetFlags(ActivityFlags.NewTask);

            // Unlike SendEmail, this call is not guarded, so a URL that no installed app can
            // handle throws to the caller.
            Game.Activity.StartActivity(webIntent);
        }

        /// <summary>
        /// Send an email message to one or more recipients.
        /// </summary>
        /// <param name="toRecipients">The destination email addresses.</param>
        /// <param name="subject">The email subject.</param>
        public static void SendEmail(string[] toRecipients, string subject)
        {
            var emailIntent = new Intent(Intent.ActionSend);
            // The rfc822 type narrows the chooser to apps that handle e-mail messages.
            emailIntent.SetType("message/rfc822");
            emailIntent.PutExtra(Intent.ExtraEmail, toRecipients);
            emailIntent.PutExtra(Intent.ExtraSubject, subject);

            // Failures such as having no e-mail app are swallowed, so the request silently does
            // nothing.
            try
            {
                const string emailChooserTitle = "Send email";
                Game.Activity.StartActivity(Intent.CreateChooser(emailIntent, emailChooserTitle));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Schedules the execution of a routine on the user interface thread as soon as possible.
        /// </summary>
        /// <param name="action">The routine to execute on the user interface thread.</param>
        public static void ExecuteOnMainThread(Action action)
        {
            Game.Activity.RunOnUiThread(action);
        }

        /// <summary>
        /// Schedules the execution of a routine on a worker thread as soon as possible.
        /// <para>Eventually a routine can be called (on the current worker thread) as soon the first one terminates execution.</para>
        /// </summary>
        /// <param name="state">An object containing data to be used by the method executed on worker thread.</param>
        /// <param name="action">The routine to execute asynchronously.</param>
        /// <param name="whenFinished">The routine to execute after <paramref name="action" /> terminated execution.</param>
        public static void ExecuteOnWorkerThread(object state, Action<object> action, Action<object> whenFinished)
        {
            // The state is passed through to both routines. If action throws, whenFinished is
            // skipped and the exception is raised on a pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback((s) =>
            {
                action(s);

                if (whenFinished != null)
                    whenFinished(s);
            }), state);
        }

        /// <summary>
        /// Runs action on a worker thread with no follow-up routine.
        /// </summary>
        public static void ExecuteOnWorkerThread(object state, Action<object> action)
        {
            ExecuteOnWorkerThread(state, action, null);
        }

        /// <summary>
        /// Schedules the execution of a routine on a worker thread as soon as possible.
        /// <para>Eventually a routine can be called (on the current worker thread) as soon the first one terminates execution.</para>
        /// </summary>
        /// <param name="action">The routine to execute asynchronously.</param>
        /// <param name="whenFinished">The routine to execute after <paramref name="action" /> terminated execution.</param>
        public static void ExecuteOnWorkerThread(Action action, Action whenFinished)
        {
            // If action throws, whenFinished never runs.
            ThreadPool.QueueUserWorkItem(new WaitCallback((s) =>
            {
                action();

                if (whenFinished != null)
                    whenFinished();
            }));
        }

        /// <summary>
        /// Runs action on a worker thread with no follow-up routine.
        /// </summary>
        public static void ExecuteOnWorkerThread(Action action)
        {
            ExecuteOnWorkerThread(action, null);
        }

        /// <summary>
        /// Checks if thenetwork is available.
        /// </summary>
        /// <returns></returns>
        public static bool IsNetworkAvailable()
        {
            var connectivityManager = (ConnectivityManager)Android.App.Application.Context.GetSystemService("connectivity");
            var activeConnection = connectivityManager.ActiveNetworkInfo;
            // Connecting also counts as available, so a following request may still fail while the
            // link comes up.
            if ((activeConnection != null) && activeConnection.IsConnectedOrConnecting)
                return true;

            return false;
        }

        #endregion

        #region Private

        private static IsolatedStorageFile GetIsolatedStorageFile()
        {
            return IsolatedStorageFile.GetUserStoreForApplication();
        }

        #endregion

        #endregion
    }
}
