// Stands in for the Java VM that Xamarin.Android's JNI layer talks to. There is no VM here: a Java
// object is a managed object kept in a handle table (a string, a class, a collection, an instance
// of a stand-in Java class marked [JavaClass], or a Java.Lang.Object that is its own Java side, as
// an object created from managed code is). Method and field ids name a class, a member and its
// JNI signature. A call on a stand-in object runs the member with the Java name on its managed
// class; a call on a managed object runs the binding's own native callback, found through the
// [Register] connector as Android does. References are not counted: a Java object stays in the
// table for the run once it has a handle (few do: a managed object gets one only when it is
// passed to Java); managed wrappers are held weakly, as Android holds them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	/// <summary>Marks a managed class that stands in for the Java class of the given JNI name.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	internal sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	internal static class JniRuntime
	{
		/// <summary>A java.lang.Class: its JNI name and the stand-in that runs it, if any.</summary>
		internal sealed class JavaClass
		{
			public string Name;
			public Type StandIn;
		}

		/// <summary>A method or field id.</summary>
		internal sealed class JavaMember
		{
			public JavaClass Class;
			public string Name;
			public string Signature;
			public bool IsStatic;
		}

		/// <summary>The Java side of a managed object between StartCreateInstance and SetHandle.</summary>
		sealed class PendingPeer
		{
			public string ClassName;
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<IntPtr, WeakReference<IJavaObject>> peers = new Dictionary<IntPtr, WeakReference<IJavaObject>> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<string, IntPtr> memberIds = new Dictionary<string, IntPtr> ();
		static readonly List<JavaMember> members = new List<JavaMember> ();
		static Dictionary<string, Type> standIns;
		static long lastHandle;

		#region Handles

		public static IntPtr ToHandle (object javaObject)
		{
			if (javaObject == null)
				return IntPtr.Zero;
			lock (gate) {
				IntPtr handle;
				if (handles.TryGetValue (javaObject, out handle))
					return handle;
				handle = new IntPtr (++lastHandle);
				objects [handle] = javaObject;
				handles [javaObject] = handle;
				return handle;
			}
		}

		public static object FromHandle (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				object javaObject;
				if (!objects.TryGetValue (handle, out javaObject))
					throw new ArgumentException ("Not a live JNI reference: 0x" + handle.ToString ("x"));
				return javaObject;
			}
		}

		/// <summary>A handle for an object that a managed type will stand behind once SetHandle runs.</summary>
		public static IntPtr NewPendingPeer (string className)
		{
			return ToHandle (new PendingPeer { ClassName = className });
		}

		/// <summary>Makes peer the managed side of handle; a pending Java side becomes the peer itself.</summary>
		public static void Bind (IntPtr handle, IJavaObject peer)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) {
				object javaObject;
				if (objects.TryGetValue (handle, out javaObject) && javaObject is PendingPeer) {
					handles.Remove (javaObject);
					objects [handle] = peer;
					handles [peer] = handle;
				}
				peers [handle] = new WeakReference<IJavaObject> (peer);
			}
		}

		public static void Unbind (IntPtr handle, IJavaObject peer)
		{
			lock (gate) {
				WeakReference<IJavaObject> bound;
				IJavaObject target;
				if (peers.TryGetValue (handle, out bound) && (!bound.TryGetTarget (out target) || ReferenceEquals (target, peer)))
					peers.Remove (handle);
			}
		}

		/// <summary>The managed object for handle: the bound peer, or a new wrapper of type (or of its invoker).</summary>
		public static IJavaObject GetPeer (IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				WeakReference<IJavaObject> bound;
				IJavaObject peer;
				if (peers.TryGetValue (handle, out bound) && bound.TryGetTarget (out peer) && type.IsInstanceOfType (peer))
					return peer;
			}
			object javaObject = FromHandle (handle);
			if (javaObject is IJavaObject && type.IsInstanceOfType (javaObject))
				return (IJavaObject) javaObject;

			Type wrapper = WrapperType (type, ClassNameOf (javaObject));
			ConstructorInfo ctor = wrapper.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
					null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor == null)
				throw new InvalidCastException ("No wrapper constructor (IntPtr, JniHandleOwnership) on " + wrapper.FullName);
			return (IJavaObject) ctor.Invoke (new object [] { handle, JniHandleOwnership.DoNotTransfer });
		}

		static Type WrapperType (Type type, string className)
		{
			if (!type.IsInterface && !type.IsAbstract && type != typeof (Java.Lang.Object))
				return type;
			Type mapped = Java.Interop.TypeManager.GetJavaToManagedType (className);
			if (mapped != null && type.IsAssignableFrom (mapped) && !mapped.IsAbstract && !mapped.IsInterface)
				return mapped;
			RegisterAttribute register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null && !string.IsNullOrEmpty (register.Connector)) {
				Type invoker = ResolveType (register.Connector, type.Assembly);
				if (invoker != null)
					return invoker;
			}
			return type;
		}

		/// <summary>Finds "Namespace.Type" or "Namespace.Type, Assembly", first in the assembly at hand.</summary>
		static Type ResolveType (string name, Assembly near)
		{
			string typeName = name.Split (',') [0].Trim ();
			return near.GetType (typeName)
				?? Type.GetType (name, false)
				?? AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (typeName)).FirstOrDefault (t => t != null);
		}

		#endregion

		#region Classes and members

		public static JavaClass FindClass (string name)
		{
			lock (gate) {
				JavaClass found;
				if (!classes.TryGetValue (name, out found)) {
					if (standIns == null)
						standIns = typeof (JniRuntime).Assembly.GetTypes ()
							.Select (t => new { Type = t, Java = t.GetCustomAttribute<JavaClassAttribute> (false) })
							.Where (x => x.Java != null)
							.ToDictionary (x => x.Java.Name, x => x.Type);
					Type standIn;
					standIns.TryGetValue (name, out standIn);
					found = new JavaClass { Name = name, StandIn = standIn };
					classes [name] = found;
				}
				return found;
			}
		}

		public static JavaClass ClassFromHandle (IntPtr jclass)
		{
			JavaClass found = FromHandle (jclass) as JavaClass;
			if (found == null)
				throw new ArgumentException ("Not a class reference: 0x" + jclass.ToString ("x"));
			return found;
		}

		public static IntPtr GetMemberId (IntPtr jclass, string name, string signature, bool isStatic)
		{
			JavaClass owner = ClassFromHandle (jclass);
			string key = owner.Name + "." + name + signature + (isStatic ? ":static" : "");
			lock (gate) {
				IntPtr id;
				if (!memberIds.TryGetValue (key, out id)) {
					members.Add (new JavaMember { Class = owner, Name = name, Signature = signature, IsStatic = isStatic });
					id = new IntPtr (members.Count);
					memberIds [key] = id;
				}
				return id;
			}
		}

		public static JavaMember Member (IntPtr id)
		{
			lock (gate)
				return members [(int) id - 1];
		}

		public static string ClassNameOf (object javaObject)
		{
			if (javaObject == null)
				return null;
			if (javaObject is string)
				return "java/lang/String";
			if (javaObject is JavaClass)
				return "java/lang/Class";
			if (javaObject is PendingPeer)
				return ((PendingPeer) javaObject).ClassName;
			if (javaObject is Array)
				return "[Ljava/lang/Object;";
			if (javaObject is List<object>)
				return "java/util/ArrayList";
			if (javaObject is HashSet<object>)
				return "java/util/HashSet";
			if (javaObject is Dictionary<object, object>)
				return "java/util/HashMap";
			foreach (Type t in TypeChain (javaObject.GetType ())) {
				JavaClassAttribute java = t.GetCustomAttribute<JavaClassAttribute> (false);
				if (java != null)
					return java.Name;
				RegisterAttribute register = t.GetCustomAttribute<RegisterAttribute> (false);
				if (register != null)
					return register.Name;
			}
			return "java/lang/Object";
		}

		public static bool IsInstanceOf (object javaObject, string className)
		{
			if (javaObject == null)
				return false;
			if (className == "java/lang/Object" || ClassNameOf (javaObject) == className)
				return true;
			Type type = javaObject.GetType ();
			return TypeChain (type).Concat (type.GetInterfaces ()).Any (t =>
				t.GetCustomAttribute<JavaClassAttribute> (false)?.Name == className ||
				t.GetCustomAttribute<RegisterAttribute> (false)?.Name == className);
		}

		static IEnumerable<Type> TypeChain (Type type)
		{
			for (; type != null; type = type.BaseType)
				yield return type;
		}

		#endregion

		#region Calls

		/// <summary>A JValue as the Java side sees it: a Java object or a boxed primitive.</summary>
		public static object ToJava (JValue value)
		{
			return value.Primitive ?? FromHandle (value.Reference);
		}

		public static object [] ToJava (JValue [] values)
		{
			return (values ?? new JValue [0]).Select (ToJava).ToArray ();
		}

		/// <summary>Creates an instance of a stand-in Java class, running its Java constructor.</summary>
		public static object NewObject (JavaClass javaClass, object [] args)
		{
			if (javaClass.StandIn == null)
				throw new TypeLoadException ("NoClassDefFoundError: " + javaClass.Name);
			ConstructorInfo ctor = javaClass.StandIn.GetConstructors (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (c => c.GetParameters ().Length == args.Length);
			if (ctor == null)
				throw new MissingMethodException ("NoSuchMethodError: " + javaClass.Name + ".<init> with " + args.Length + " arguments");
			return ctor.Invoke (Convert (args, ctor.GetParameters ()));
		}

		/// <summary>Calls the Java method named by member on target (null for a static method).</summary>
		public static object Call (object target, JavaMember member, object [] args)
		{
			if (target is IJavaObject)
				return CallManaged ((IJavaObject) target, member.Name, member.Signature, args);
			Type type = member.IsStatic ? member.Class.StandIn : target?.GetType ();
			if (type == null)
				throw new TypeLoadException ("NoClassDefFoundError: " + member.Class.Name);
			BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (member.IsStatic ? BindingFlags.Static : BindingFlags.Instance);
			MethodInfo method = type.GetMethods (flags).FirstOrDefault (m => m.Name == member.Name && m.GetParameters ().Length == args.Length);
			if (method == null)
				throw new MissingMethodException ("NoSuchMethodError: " + ClassNameOf (target) + "." + member.Name + member.Signature);
			return method.Invoke (member.IsStatic ? null : target, Convert (args, method.GetParameters ()));
		}

		/// <summary>
		/// Java calling a method of a managed object: finds the [Register] entry of that Java name and
		/// signature, asks its connector for the native callback delegate and runs it, as Android's
		/// generated Java side does.
		/// </summary>
		public static object CallManaged (IJavaObject target, string name, string signature, object [] args)
		{
			Type type = target.GetType ();
			var registered = TypeChain (type).Concat (type.GetInterfaces ())
				.SelectMany (t => t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				.Select (m => new { Method = m, Register = m.GetCustomAttribute<RegisterAttribute> (false) })
				.FirstOrDefault (x => x.Register != null && x.Register.Name == name && x.Register.Signature == signature && !string.IsNullOrEmpty (x.Register.Connector));
			if (registered == null)
				throw new MissingMethodException ("NoSuchMethodError: " + ClassNameOf (target) + "." + name + signature);

			string [] connector = registered.Register.Connector.Split (new [] { ':' }, 2);
			Type handlerType = connector.Length > 1 ? ResolveType (connector [1], registered.Method.DeclaringType.Assembly) : registered.Method.DeclaringType;
			MethodInfo getHandler = handlerType?.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (getHandler == null)
				throw new MissingMethodException ("No native callback " + registered.Register.Connector);
			Delegate callback = (Delegate) getHandler.Invoke (null, null);

			ParameterInfo [] parameters = callback.Method.GetParameters ();
			var values = new object [parameters.Length];
			values [0] = IntPtr.Zero;
			values [1] = ToHandle (target);
			for (int i = 2; i < parameters.Length; i++)
				values [i] = parameters [i].ParameterType == typeof (IntPtr) ? ToHandle (args [i - 2]) : ChangeType (args [i - 2], parameters [i].ParameterType);
			object result = callback.DynamicInvoke (values);
			return result is IntPtr ? FromHandle ((IntPtr) result) : result;
		}

		static object [] Convert (object [] args, ParameterInfo [] parameters)
		{
			var values = new object [args.Length];
			for (int i = 0; i < args.Length; i++)
				values [i] = ChangeType (args [i], parameters [i].ParameterType);
			return values;
		}

		static object ChangeType (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value))
				return value;
			return System.Convert.ChangeType (value, type);
		}

		/// <summary>A Java object as a managed value of type: a string, a wrapper, a primitive.</summary>
		public static object ToManaged (object javaObject, Type type)
		{
			if (javaObject == null)
				return null;
			if (typeof (IJavaObject).IsAssignableFrom (type))
				return GetPeer (ToHandle (javaObject), type);
			return ChangeType (javaObject, type);
		}

		/// <summary>A managed value as a Java object: wrappers give their Java side.</summary>
		public static object FromManaged (object value)
		{
			IJavaObject wrapper = value as IJavaObject;
			return wrapper != null ? FromHandle (wrapper.Handle) : value;
		}

		#endregion
	}
}
