using System;

namespace Library
{
	/// <summary>Base of the calculator plug-ins: each takes three packets and an action.</summary>
	public abstract class BaseCalc
	{
		public string VNum = "";
		public string Comment = "";
		public string RPath = "";

		public BaseCalc()
		{
		}

		public abstract void DoCalc(Packet DataPerson, Packet DataIn, Packet DataOut, string Action);
	}
}
