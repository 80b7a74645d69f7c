using System;

namespace Library
{
	/// <summary>The choice made in the CredRegErr message. Equal values are aliases used by different forms.</summary>
	public enum CredRegErrFix
	{
		Close = 0,
		// Remove the activation record and start the program anew.
		REREGISTER = 1,
		Unregister = 1,
		// Run an Internet update.
		UPDATE = 2,
		Update = 2
	}
}
