/*
 * Wraps the native manager's configure and start messages. Each method sends its selector directly
 * to the object, or through the superclass handle when the instance is a managed subclass. A
 * string argument is first turned into a native string, which is released in a finally block
 * whether the send returns or throws.
 */
using System;

using Foundation;
using ObjCRuntime;
namespace HockeySDK {
	// @interface BITHockeyManager : NSObject
	[Register ("BITHockeyManager", true)]
	public class BITHockeyManager : NSObject {
		// -(void)configureWithIdentifier:(NSString *)newAppIdentifier;
		[Export ("configureWithIdentifier:")]
		public virtual void Configure (string identifier)
		{
			// The native string must stay alive for the whole send, so it is released only after
			// the call.
			var nsIdentifier = NSString.CreateNative (identifier);
			try {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr (this.Handle, Selector.GetHandle ("configureWithIdentifier:"), nsIdentifier);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, Selector.GetHandle ("configureWithIdentifier:"), nsIdentifier);
				}
			} finally {
				// Releases the string created above.
				NSString.ReleaseNative (nsIdentifier);
			}
		}

		// -(void)configureWithIdentifier:(NSString *)newAppIdentifier delegate:(id)delegate;
		[Export ("configureWithIdentifier:delegate:")]
		public virtual void Configure (string identifier, NSObject aDelegate)
		{
			var nsIdentifier = NSString.CreateNative (identifier);
			// A null delegate is sent as a nil pointer instead of reading Handle, so callers may
			// pass null.
			var delegateHandle = aDelegate == null ? IntPtr.Zero : aDelegate.Handle;
			try {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_IntPtr_IntPtr (this.Handle, Selector.GetHandle ("configureWithIdentifier:delegate:"), nsIdentifier, delegateHandle);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_IntPtr_IntPtr (this.SuperHandle, Selector.GetHandle ("configureWithIdentifier:delegate:"), nsIdentifier, delegateHandle);
				}
			} finally {
				// Runs even if the send throws, so the native identifier string is not leaked.
				NSString.ReleaseNative (nsIdentifier);
			}
		}

		// -(void)startManager;
		[Export ("startManager")]
		public virtual void StartManager ()
		{
			// There are no arguments to marshal here, so no cleanup is needed.
			if (IsDirectBinding) {
				global::ApiDefinition.Messaging.void_objc_msgSend (this.Handle, Selector.GetHandle ("startManager"));
			} else {
				global::ApiDefinition.Messaging.void_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("startManager"));
			}
		}

		static BITHockeyManager ()
		{
		}
	}
}
