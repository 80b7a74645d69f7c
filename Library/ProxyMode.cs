using System;

namespace Library
{
	/// <summary>
	/// Where a form runs its calculator, graph and print modules: on this machine or through the web service.
	/// Each form names the two choices in its own words; the names below are aliases of the two values.
	/// </summary>
	public enum ProxyMode
	{
		// Local modules (ModeModule 0 or no setting).
		LOCAL = 0,
		None = 0,
		DefCredentials = 0,
		System = 0,
		// The web service (ModeModule other than 0).
		NETWORK = 1,
		LocalModule = 1,
		Service = 1,
		Prompt = 1,
		Internal = 1,
		Web = 1,
		On = 1,
		Simple = 1
	}
}
