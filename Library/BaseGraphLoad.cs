using System;

namespace Library
{
	/// <summary>Loads a graph plug-in by name from RPath (&lt;RPath&gt;&lt;name&gt;.dll, class &lt;name&gt;.&lt;name&gt;) and runs it.</summary>
	public partial class BaseGraphLoad
	{
		public static void Invoke(string RPath, string Name, Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption, Graph TheGraph)
		{
			BaseGraph graph = (BaseGraph)PlugIn.Create(RPath, Name);
			graph.DoGraph(DataPerson, DataIn, DataOut, DataOption, TheGraph);
		}
	}
}
