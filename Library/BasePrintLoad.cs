using System;

namespace Library
{
	/// <summary>Loads a print module by name from RPath (&lt;RPath&gt;&lt;name&gt;.dll, class &lt;name&gt;.&lt;name&gt;) and runs it.</summary>
	public partial class BasePrintLoad
	{
		public static void Invoke(string RPath, string Name, Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption, Canvas C)
		{
			BasePrint print = (BasePrint)PlugIn.Create(RPath, Name);
			print.DoPrint(DataPerson, DataIn, DataOut, DataOption, C);
		}
	}
}
