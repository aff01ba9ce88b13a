/*
 * Drives the managers through their native objects and checks the result by reading the native
 * description through ToString. The subclasses only forward to base, so they cover objects whose
 * managed type is not the wrapped class: the NSObject constructor walks up to the nearest wrapped
 * class, and calls must go through the superclass handle.
 */
using Foundation;
using HockeySDK;
using Xunit;

namespace HockeySDK.Tests {
	// An app's subclasses: without [Register] they reach the native object through the superclass sends.
	class AppHockeyManager : BITHockeyManager {
		public override void Configure (string identifier)
		{
			base.Configure (identifier);
		}

		public override void Configure (string identifier, NSObject aDelegate)
		{
			base.Configure (identifier, aDelegate);
		}

		public override void StartManager ()
		{
			base.StartManager ();
		}
	}

	class AppCrashManager : BITCrashManager {
		/// <summary>
		/// Only the setter is overridden, since the test reads the value back from the description,
		/// not through the getter.
		/// </summary>
		public override bool AutoSubmitCrashReport {
			set { base.AutoSubmitCrashReport = value; }
		}
	}

	public class BindingTests {
		[Fact]
		public void ConfigureThenStartManager ()
		{
			var manager = new BITHockeyManager ();
			manager.Configure ("0123abcd");
			manager.StartManager ();
			// The exact match proves that both Configure and StartManager reached the native
			// object, with the delegate left (nil) when none is passed.
			Assert.Equal ("<BITHockeyManager: identifier=0123abcd delegate=(nil) started=YES autoSubmitCrashReport=NO>", manager.ToString ());
		}

		[Fact]
		public void ConfigureWithDelegateOrNull ()
		{
			var manager = new BITHockeyManager ();
			manager.Configure ("0123abcd", new NSObject ());
			Assert.Contains ("identifier=0123abcd delegate=NSObject ", manager.ToString ());
			// A null delegate replaces the earlier one, so the description shows (nil) again.
			manager.Configure ("4567ef", null);
			Assert.Contains ("identifier=4567ef delegate=(nil) ", manager.ToString ());
		}

		[Fact]
		public void AutoSubmitCrashReportOnThenOff ()
		{
			var crashManager = new BITCrashManager { AutoSubmitCrashReport = true };
			Assert.Contains ("autoSubmitCrashReport=YES", crashManager.ToString ());
			crashManager.AutoSubmitCrashReport = false;
			Assert.Contains ("autoSubmitCrashReport=NO", crashManager.ToString ());
		}

		[Fact]
		public void SubclassesReachTheNativeObjectThroughTheSuperclass ()
		{
			var manager = new AppHockeyManager ();
			manager.Configure ("0123abcd", new NSObject ());
			// The one-argument Configure also clears the delegate set just before, which the (nil)
			// in the check below confirms.
			manager.Configure ("4567ef");
			manager.StartManager ();
			Assert.Equal ("<BITHockeyManager: identifier=4567ef delegate=(nil) started=YES autoSubmitCrashReport=NO>", manager.ToString ());
			var crashManager = new AppCrashManager { AutoSubmitCrashReport = true };
			Assert.Contains ("autoSubmitCrashReport=YES", crashManager.ToString ());
		}
	}
}
