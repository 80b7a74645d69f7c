using System;

namespace Library
{
	/// <summary>Kind of per-user folder built by WorkPath: settings and cases, or input traces.</summary>
	public enum WorkPathType
	{
		USER = 0, User = 0, Local = 0, UserRoam = 0,
		Input = 1
	}
}
