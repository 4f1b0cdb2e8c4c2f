// Stands in for java.util.Date and java.util.Locale as Xamarin.Android binds them: a Date is a
// point in time of its own (its own Java side); the default Locale is the current culture's.
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public class Date : Java.Lang.Object
	{
		readonly DateTime time;

		/// <summary>Now.</summary>
		public Date ()
			: this (DateTime.UtcNow)
		{
		}

		internal Date (DateTime time)
		{
			this.time = time.ToUniversalTime ();
		}

		/// <summary>True when this date is strictly later than when.</summary>
		public bool After (Date when)
		{
			return time > when.time;
		}
	}

	[Register ("java/util/Locale", DoNotGenerateAcw=true)]
	public sealed class Locale : Java.Lang.Object
	{
		readonly CultureInfo culture;

		Locale (CultureInfo culture)
		{
			this.culture = culture;
		}

		public static Locale Default {
			get { return new Locale (CultureInfo.CurrentCulture); }
		}

		/// <summary>The lowercase ISO 639 code, as "en"; empty for the invariant culture.</summary>
		public string Language {
			get { return culture.TwoLetterISOLanguageName == "iv" ? "" : culture.TwoLetterISOLanguageName; }
		}
	}
}
