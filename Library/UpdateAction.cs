using System;

namespace Library
{
	/// <summary>
	/// The result of AppUpdate.UpdateTest. Each form names the values in its own words; equal values are aliases.
	/// </summary>
	public enum UpdateAction
	{
		// No Internet Update for this build (beta exception): the menu item is removed.
		Error = -1,
		Inactive = -1,
		Missing = -1,
		// No update is due yet.
		Wait = 0,
		// An update is due: ask the user.
		ASK = 1,
		Show = 1,
		Ready = 1,
		Notify = 1
	}
}
