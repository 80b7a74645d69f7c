using System;

namespace Library
{
	/// <summary>The choice made in the AppUpdateErr message. Equal values are aliases used by different forms.</summary>
	public enum AppUpdateErrFix
	{
		Close = 0,
		// Remove the activation record and start the program anew.
		REREGISTER = 1,
		Unregister = 1
	}
}
