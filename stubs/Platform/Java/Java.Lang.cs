// Stands in for Xamarin.Android's Java.Lang.Object and Java.Lang.Enum: the managed side of a Java
// object, bound to its JNI handle in JniRuntime's table. An object made from managed code (a
// listener, a date) is its own Java side.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IDisposable
	{
		IntPtr handle;
		/// <summary>Made from managed code: its Java side is made when Java first needs it.</summary>
		bool ownJavaSide;

		/// <summary>An object of a managed subclass; it is its own Java side, as the generated Java class would be.</summary>
		public Object ()
		{
			ownJavaSide = true;
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get {
				lock (this) {
					if (handle == IntPtr.Zero && ownJavaSide)
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					return handle;
				}
			}
		}

		/// <summary>The Java class that the binding calls through.</summary>
		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object"); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JniRuntime.Bind (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			ownJavaSide = false;
			if (handle == IntPtr.Zero)
				return;
			JniRuntime.Unbind (handle, this);
			handle = IntPtr.Zero;
		}

		/// <summary>The managed object for a Java reference: the one already bound to it, or a new wrapper.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return (T) JniRuntime.GetPeer (handle, typeof (T));
		}

		/// <summary>The form that native callbacks use; jnienv is not needed here.</summary>
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
			where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw=true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
