// Stand-in for the parts of Xamarin.iOS (Foundation, ObjCRuntime) that src/ calls, which is not on this
// machine. Its native side is the stand-in libobjc built from objc.c.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using ObjCRuntime;

namespace Foundation {
	public class RegisterAttribute : Attribute {
		public RegisterAttribute (string name, bool isWrapper)
		{
			Name = name;
			IsWrapper = isWrapper;
		}

		public string Name { get; }
		public bool IsWrapper { get; }
	}

	// Nothing here exports managed methods to the native side, so the selector is not kept.
	public class ExportAttribute : Attribute {
		public ExportAttribute (string selector)
		{
		}
	}

	[Register ("NSObject", true)]
	public class NSObject {
		const string libobjc = "/usr/lib/libobjc.dylib";

		[DllImport (libobjc)]
		static extern IntPtr objc_getClass (string name);

		[DllImport (libobjc)]
		static extern IntPtr objc_msgSend (IntPtr receiver, IntPtr selector);

		static NSObject ()
		{
			// The bindings import libobjc by its iOS path; here it is the stand-in built beside the app.
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) =>
				name == libobjc ? NativeLibrary.Load (Path.Combine (AppContext.BaseDirectory, "libobjc.so")) : IntPtr.Zero;
		}

		public NSObject ()
		{
			// An app's subclass has no native class of its own: it allocates its nearest wrapped one.
			var type = GetType ();
			RegisterAttribute register;
			while ((register = type.GetCustomAttribute<RegisterAttribute> (false)) == null || !register.IsWrapper)
				type = type.BaseType;
			IsDirectBinding = type == GetType ();
			var nativeClass = objc_getClass (register.Name);
			Handle = objc_msgSend (nativeClass, Selector.GetHandle ("alloc"));
			// An objc_super: the receiver, then the class whose implementation is to run.
			SuperHandle = Marshal.AllocHGlobal (2 * IntPtr.Size);
			Marshal.WriteIntPtr (SuperHandle, Handle);
			Marshal.WriteIntPtr (SuperHandle, IntPtr.Size, nativeClass);
		}

		public IntPtr Handle { get; }
		protected IntPtr SuperHandle { get; }
		protected bool IsDirectBinding { get; }

		public override string ToString ()
		{
			return Marshal.PtrToStringUTF8 (objc_msgSend (Handle, Selector.GetHandle ("description")));
		}
	}

	public static class NSString {
		public static IntPtr CreateNative (string str)
		{
			return Marshal.StringToCoTaskMemUTF8 (str);
		}

		public static void ReleaseNative (IntPtr handle)
		{
			Marshal.FreeCoTaskMem (handle);
		}
	}
}

namespace ObjCRuntime {
	public static class Selector {
		// A selector is its name as a native C string, kept for the whole run so that a name always
		// gets the same handle.
		static readonly ConcurrentDictionary<string, IntPtr> handles = new ConcurrentDictionary<string, IntPtr> ();

		public static IntPtr GetHandle (string name)
		{
			return handles.GetOrAdd (name, Marshal.StringToCoTaskMemUTF8);
		}
	}
}
