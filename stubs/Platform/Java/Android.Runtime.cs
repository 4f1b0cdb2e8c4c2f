// Stands in for Xamarin.Android's Android.Runtime: the JNI calls that generated bindings make
// (JNIEnv), the attributes and handle types they carry, and the collection marshalers they use.
// Every call goes to JniRuntime's handle table instead of a Java VM.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
	/// <summary>Whether a wrapper takes over the JNI reference it is given.</summary>
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	/// <summary>A managed object with a Java side.</summary>
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>Names the Java class or member that a managed type or member binds.</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
			: this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; private set; }
		public string Signature { get; set; }
		/// <summary>The static method that hands Java the native callback, "Method" or "Method:Type, Assembly".</summary>
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>Marks an int parameter that the binding exposes as an enum.</summary>
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	/// <summary>One argument of a JNI call: a Java reference or a primitive.</summary>
	public struct JValue
	{
		internal readonly IntPtr Reference;
		internal readonly object Primitive;

		public JValue (IntPtr reference)
		{
			Reference = reference;
			Primitive = null;
		}

		public JValue (IJavaObject value)
			: this (value == null ? IntPtr.Zero : value.Handle)
		{
		}

		public JValue (bool value)
		{
			Reference = IntPtr.Zero;
			Primitive = value;
		}

		public JValue (int value)
		{
			Reference = IntPtr.Zero;
			Primitive = value;
		}
	}

	/// <summary>Updates the resource ids of referenced Android libraries; here none has any.</summary>
	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}

	/// <summary>Wraps the native callbacks that bindings hand to Java.</summary>
	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged. Xamarin.Android wraps it so that a managed exception
		/// thrown in a callback is passed on to Java; here such an exception reaches the caller
		/// directly.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static class JNIEnv
	{
		#region Classes, members and references

		public static IntPtr FindClass (string classname)
		{
			return JniRuntime.ToHandle (JniRuntime.FindClass (classname));
		}

		/// <summary>Looks the class up once and keeps it in cachedJniClassHandle.</summary>
		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return FindClass (JniRuntime.ClassNameOf (JniRuntime.FromHandle (jobject)));
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return JniRuntime.IsInstanceOf (JniRuntime.FromHandle (obj), JniRuntime.ClassFromHandle (clazz).Name);
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JniRuntime.ClassNameOf (JniRuntime.FromHandle (jobject));
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JniRuntime.GetMemberId (kls, name, signature, false);
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature)
		{
			return JniRuntime.GetMemberId (jclass, name, signature, true);
		}

		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string signature)
		{
			return JniRuntime.GetMemberId (jclass, name, signature, true);
		}

		/// <summary>
		/// Gives back the same handle. A real JNI global reference is a new handle that must be
		/// freed with DeleteGlobalRef.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return jobject;
		}

		/// <summary>
		/// This and DeleteLocalRef do nothing in this stub; in Xamarin.Android they free the JNI
		/// reference.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		#endregion

		#region Strings and arrays

		public static IntPtr NewString (string text)
		{
			return JniRuntime.ToHandle (text);
		}

		/// <summary>
		/// The ownership argument is ignored here. In Xamarin.Android, TransferLocalRef or
		/// TransferGlobalRef makes the call delete the reference after reading it; GetArray and the
		/// collection marshalers below ignore it in the same way.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			return (string) JniRuntime.FromHandle (value);
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var items = (Array) JniRuntime.FromHandle (array_ptr);
			if (items == null)
				return null;
			Array result = Array.CreateInstance (element_type, items.Length);
			for (int i = 0; i < items.Length; i++)
				result.SetValue (JniRuntime.ToManaged (items.GetValue (i), element_type), i);
			return result;
		}

		#endregion

		#region Instances

		/// <summary>Makes the Java side for a managed type; SetHandle then binds the managed object to it.</summary>
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters)
		{
			// The constructor signature and arguments are not used: the pending peer is made from
			// the class name alone, while Xamarin.Android passes them to the Java constructor.
			RegisterAttribute register = (RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (RegisterAttribute), false);
			return JniRuntime.NewPendingPeer (register != null ? register.Name : type.FullName.Replace ('.', '/'));
		}

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue [] constructorParameters)
		{
			return JniRuntime.NewPendingPeer (jniClassName);
		}

		/// <summary>Runs the Java constructor of a Java class, which here is its stand-in's.</summary>
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
			return JniRuntime.ToHandle (JniRuntime.NewObject (JniRuntime.ClassFromHandle (jclass), JniRuntime.ToJava (constructorParameters)));
		}

		/// <summary>The constructor ran in StartCreateInstance; nothing is left to do.</summary>
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters)
		{
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters)
		{
		}

		#endregion

		#region Calls

		static object Call (IntPtr jobject, IntPtr jmethod, JValue [] parms)
		{
			return JniRuntime.Call (JniRuntime.FromHandle (jobject), JniRuntime.Member (jmethod), JniRuntime.ToJava (parms));
		}

		static object CallStatic (IntPtr jclass, IntPtr jmethod, JValue [] parms)
		{
			return JniRuntime.Call (null, JniRuntime.Member (jmethod), JniRuntime.ToJava (parms));
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms)
		{
			return JniRuntime.ToHandle (Call (jobject, jmethod, parms));
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms)
		{
			Call (jobject, jmethod, parms);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms)
		{
			return (bool) Call (jobject, jmethod, parms);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue [] parms)
		{
			return (int) Call (jobject, jmethod, parms);
		}

		/// <summary>Stand-in classes have no overriding subclasses, so a non-virtual call is a plain one.</summary>
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms)
		{
			return CallObjectMethod (jobject, jmethod, parms);
		}

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] parms)
		{
			return CallBooleanMethod (jobject, jmethod, parms);
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms)
		{
			return JniRuntime.ToHandle (CallStatic (jclass, jmethod, parms));
		}

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parms)
		{
			CallStatic (jclass, jmethod, parms);
		}

		#endregion

		#region Static fields

		static System.Reflection.MemberInfo StaticField (IntPtr jfieldID)
		{
			JniRuntime.JavaMember field = JniRuntime.Member (jfieldID);
			Type standIn = field.Class.StandIn;
			var member = standIn?.GetMember (field.Name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).FirstOrDefault ();
			if (member == null)
				throw new MissingFieldException ("NoSuchFieldError: " + field.Class.Name + "." + field.Name);
			return member;
		}

		static object GetStatic (IntPtr jfieldID)
		{
			var member = StaticField (jfieldID);
			var field = member as System.Reflection.FieldInfo;
			return field != null ? field.GetValue (null) : ((System.Reflection.PropertyInfo) member).GetValue (null);
		}

		static void SetStatic (IntPtr jfieldID, object value)
		{
			var member = StaticField (jfieldID);
			var field = member as System.Reflection.FieldInfo;
			if (field != null)
				field.SetValue (null, value);
			else
				((System.Reflection.PropertyInfo) member).SetValue (null, value);
		}

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID)
		{
			return JniRuntime.ToHandle (GetStatic (jfieldID));
		}

		public static bool GetStaticBooleanField (IntPtr jclass, IntPtr jfieldID)
		{
			return (bool) GetStatic (jfieldID);
		}

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val)
		{
			SetStatic (jfieldID, JniRuntime.FromHandle (val));
		}

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, bool val)
		{
			SetStatic (jfieldID, val);
		}

		#endregion
	}

	#region Collections

	/// <summary>Marshals between managed collections and java.util.Set.</summary>
	public static class JavaSet<T>
	{
		public static IntPtr ToLocalJniHandle (ICollection<T> items)
		{
			return items == null ? IntPtr.Zero : JniRuntime.ToHandle (new HashSet<object> (items.Select (i => JniRuntime.FromManaged (i))));
		}

		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = (IEnumerable<object>) JniRuntime.FromHandle (handle);
			return items == null ? null : new HashSet<T> (items.Select (i => (T) JniRuntime.ToManaged (i, typeof (T))));
		}
	}

	/// <summary>Marshals between managed lists and java.util.List.</summary>
	public static class JavaList<T>
	{
		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			return items == null ? IntPtr.Zero : JniRuntime.ToHandle (items.Select (i => JniRuntime.FromManaged (i)).ToList ());
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = (IEnumerable<object>) JniRuntime.FromHandle (handle);
			return items == null ? null : items.Select (i => (T) JniRuntime.ToManaged (i, typeof (T))).ToList ();
		}
	}

	/// <summary>Marshals between managed dictionaries and java.util.Map.</summary>
	public static class JavaDictionary<K, V>
	{
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items)
		{
			return items == null ? IntPtr.Zero : JniRuntime.ToHandle (items.ToDictionary (p => JniRuntime.FromManaged (p.Key), p => JniRuntime.FromManaged (p.Value)));
		}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = (Dictionary<object, object>) JniRuntime.FromHandle (handle);
			return items == null ? null : items.ToDictionary (p => (K) JniRuntime.ToManaged (p.Key, typeof (K)), p => (V) JniRuntime.ToManaged (p.Value, typeof (V)));
		}
	}

	#endregion
}
