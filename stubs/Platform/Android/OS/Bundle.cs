// Stands in for Android.OS.Bundle (the saved state handed to OnCreate) and IBinder (a window token).
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IBinder
    {
    }
}
