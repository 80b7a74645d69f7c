using System;

namespace Library
{
	/// <summary>Registry root of a record: the current user's.</summary>
	public enum WorkRegType
	{
		APPINITUSER = 0, CurrentUser = 0, Hkcu = 0
	}
}
