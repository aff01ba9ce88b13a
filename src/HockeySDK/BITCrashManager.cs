/*
 * Exposes the native crash manager's auto-submit flag as a write-only managed property, forwarding
 * each assignment to the setter selector.
 */
using Foundation;
using ObjCRuntime;
namespace HockeySDK {
	// @interface BITCrashManager : NSObject
	[Register ("BITCrashManager", true)]
	public class BITCrashManager : NSObject {
		// @property (assign, nonatomic) BOOL autoSubmitCrashReport;
		public virtual bool AutoSubmitCrashReport {
			[Export ("setAutoSubmitCrashReport:")]
			set {
				// A direct binding messages this object; a managed subclass goes through the
				// superclass handle so the native setter runs instead of a managed override.
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setAutoSubmitCrashReport:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setAutoSubmitCrashReport:"), value);
				}
			}
		}

		static BITCrashManager ()
		{
		}
	}
}
