using System;

namespace Library
{
	/// <summary>Base of the graph plug-ins: each fills a Graph from the packets and the options (Graph, Layout, Theme).</summary>
	public abstract class BaseGraph
	{
		public string VNum = "";
		public string Comment = "";
		public string RPath = "";

		public BaseGraph()
		{
		}

		public abstract void DoGraph(Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption, Graph TheGraph);
	}
}
