using System;

namespace Library
{
	/// <summary>A state in the state lists; it shows (and reads as text) its two-letter code.</summary>
	public class StateItem
	{
		public string StateCode;
		public string StateName;

		public StateItem(string StateCode, string StateName)
		{
			this.StateCode = StateCode;
			this.StateName = StateName;
		}

		public override string ToString()
		{
			return StateCode;
		}
	}
}
