using System;
using System.Windows.Forms;

namespace Library
{
	public partial class BaseGraphLoad
	{
		/// <summary>Runs the graph plug-in through the web service; the graph comes back as its FileOut file.</summary>
		public static void Service(Form Parent, ProxySetup Setup, string URL, int Timeout, string Gate, string Key, string Name, Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption, Graph TheGraph)
		{
			Packet request = ServiceCall.Request("Graph", Gate, Key);
			request["Module"] = Name;
			Packet answer = ServiceCall.Module(Setup, URL, Timeout, request, DataPerson, DataIn, DataOut, DataOption);
			ServiceCall.FileIn(answer, "Graph", TheGraph.FileIn);
		}
	}
}
