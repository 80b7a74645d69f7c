using System;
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
			Packet answer = ServiceCall.Module(Setup, URL, Timeout, request, DataPerson, DataIn, DataOut, DataOption);
			ServiceCall.FileIn(answer, "Canvas", C.FileIn);
		}
	}
}
