// An app's part: configure and start the manager with the identifier given on the command line,
// then have crash reports sent without asking.
using System;
using HockeySDK;

var manager = new BITHockeyManager ();
manager.Configure (args.Length > 0 ? args[0] : null);
manager.StartManager ();
var crashManager = new BITCrashManager { AutoSubmitCrashReport = true };
Console.WriteLine (manager);
Console.WriteLine (crashManager);
