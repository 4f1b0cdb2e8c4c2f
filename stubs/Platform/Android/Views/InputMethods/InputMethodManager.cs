// Stands in for Android.Views.InputMethods: the soft keyboard service and the editor action codes.
using System;

using Android.OS;

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6,
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    [Flags]
    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2,
    }

    /// <summary>There is no soft keyboard here: showing or hiding it succeeds when the view or window is known.</summary>
    public class InputMethodManager
    {
        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            return view != null;
        }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            return windowToken != null;
        }
    }
}
