using System;
using System.IO;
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
			request["Person"] = DataPerson;
			request["In"] = DataIn;
			request["Out"] = DataOut;
			request["Option"] = DataOption;
			Packet answer = ServiceCall.Post(Setup, URL, Timeout, request);
			ServiceCall.Return(answer, "Person", DataPerson);
			ServiceCall.Return(answer, "In", DataIn);
			ServiceCall.Return(answer, "Out", DataOut);
			ServiceCall.Return(answer, "Option", DataOption);
			string file = Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(file, answer.GetFile("Graph"));
				TheGraph.FileIn(file);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
