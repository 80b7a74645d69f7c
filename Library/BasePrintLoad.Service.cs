using System;
using System.IO;
using System.Windows.Forms;

namespace Library
{
	public partial class BasePrintLoad
	{
		/// <summary>
		/// Runs the print module through the web service; the pages come back as the canvas's FileOut file,
		/// its pictures in Format (TIFF, PNG, JPEG ...).
		/// </summary>
		public static void Service(Form Parent, ProxySetup Setup, string URL, int Timeout, string Gate, string Key, string Name, string Format, Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption, Canvas C)
		{
			Packet request = ServiceCall.Request("Print", Gate, Key);
			request["Module"] = Name;
			request["Format"] = Format;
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
				File.WriteAllBytes(file, answer.GetFile("Canvas"));
				C.FileIn(file);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
