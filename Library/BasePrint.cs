using System;

namespace Library
{
	/// <summary>Base of the print plug-ins: each lays out the four packets on a Canvas.</summary>
	public abstract class BasePrint
	{
		public string VNum = "";
		public string Comment = "";
		public string RPath = "";

		public BasePrint()
		{
		}

		public abstract void DoPrint(Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption, Canvas C);
	}
}
