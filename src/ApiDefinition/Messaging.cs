/*
 * Declares typed P/Invoke entry points into the Objective-C runtime so managed bindings can send
 * messages to native objects. Every method binds the same native symbol, objc_msgSend or
 * objc_msgSendSuper, under a different C# signature. Each name gives the return type followed by
 * the argument types, so a caller picks the overload whose shape matches the selector it sends.
 * The objc_msgSend group looks up the method on the receiver's own class. The objc_msgSendSuper
 * group starts lookup at a superclass. BITCrashManager and BITHockeyManager choose between the two
 * groups on each call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Foundation;

namespace ApiDefinition
{
	internal class Messaging {
		internal static System.Reflection.Assembly this_assembly;

		#region objc_msgSend

		#region IntPtr_objc_msgSend

		/// <summary>
		/// The reply comes back as a raw pointer; nothing here wraps it or takes ownership, so the
		/// caller must interpret it.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSend (IntPtr receiver, IntPtr selector);

		#endregion

		#region bool_objc_msgSend

		/// <summary>
		/// Only for selectors that take no arguments and return a BOOL.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static bool bool_objc_msgSend (IntPtr receiver, IntPtr selector);

		#endregion

		#region void_objc_msgSend_bool

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_bool (IntPtr receiver, IntPtr selector, bool arg1);

		#endregion

		#region void_objc_msgSend_IntPtr

		/// <summary>
		/// Takes one pointer argument, such as a native string handle.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		#endregion

		#region void_objc_msgSend_IntPtr_IntPtr

		/// <summary>
		/// The two pointers are passed in the order of the selector's colons; a nil object arrives
		/// as a zero pointer.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend_IntPtr_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);

		#endregion

		#region void_objc_msgSend

		/// <summary>
		/// Takes no arguments and returns nothing, for plain command selectors.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSend")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSend (IntPtr receiver, IntPtr selector);

		#endregion

		#endregion

		#region method super calls

		#region IntPtr_objc_msgSendSuper

		/// <summary>
		/// Here the receiver is a pointer to an objc_super structure that names the object and the
		/// class where lookup begins, not a plain object handle.
		/// </summary>
		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static IntPtr IntPtr_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		#endregion

		#region void_objc_msgSendSuper_bool

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_bool (IntPtr receiver, IntPtr selector, bool arg1);

		#endregion

		#region void_objc_msgSendSuper_IntPtr

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);

		#endregion

		#region void_objc_msgSendSuper_IntPtr_IntPtr

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper_IntPtr_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2);

		#endregion

		#region void_objc_msgSendSuper

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static void void_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		#endregion

		#region bool_objc_msgSendSuper

		[DllImport ("/usr/lib/libobjc.dylib", EntryPoint="objc_msgSendSuper")]
		[MethodImpl (MethodImplOptions.NoInlining)]
		public extern static bool bool_objc_msgSendSuper (IntPtr receiver, IntPtr selector);

		#endregion

		#endregion

		[MethodImpl (MethodImplOptions.NoInlining)]
		static Messaging ()
		{
		}
	}
}
