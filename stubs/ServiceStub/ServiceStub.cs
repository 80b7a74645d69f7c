// Stand-in for the maker's web service, which can't be had: a small HTTP service on this machine for the
// programs' service paths (ProxySetup.Init: ServiceURL=http://127.0.0.1:<port>/).
// Start: mono bin/ServiceStub.exe <port>   (listens on http://127.0.0.1:<port>/ until it is stopped)
// Module calls (Calc, Graph, Print) run the named module from this program's folder on the packets received
// and send the packets back. Licence registration and activation are always refused. An update request is
// answered that no update is available.
using System;
using System.IO;
using System.Net;
using System.Text;
using Library;

namespace ServiceStub
{
	public class ServiceStub
	{
		public static int Main(string[] args)
		{
			int port;
			if (args.Length < 1 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("Usage: ServiceStub <port>");
				return 2;
			}
			string rpath = new AssemblyInfo(typeof(ServiceStub).Assembly).RPath;
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("Ready on http://127.0.0.1:" + port + "/");
			while (true)
			{
				HttpListenerContext ctx = listener.GetContext();
				string text;
				using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
					text = r.ReadToEnd();
				Packet request = new Packet();
				Packet answer;
				try
				{
					if (!request.MarkupIn(text, "Request"))
						throw new Exception("Not a service request.");
					answer = Answer(rpath, request);
				}
				catch (Exception e)
				{
					answer = new Packet();
					answer["Fault"] = e.Message;
				}
				Console.WriteLine(request.GetString("Service") + " " + request.GetString("Module") + " " + request.GetString("Action")
					+ (answer.TestValue("Fault") ? ": " + answer.GetString("Fault") : ": done"));
				byte[] body = Encoding.UTF8.GetBytes("<Answer>" + answer.MarkupOut(false) + "</Answer>");
				ctx.Response.ContentType = "text/xml; charset=utf-8";
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		}

		private static Packet Answer(string RPath, Packet Request)
		{
			Packet answer = new Packet();
			string module = Request.GetString("Module");
			Packet person = Request.GetPacket("Person");
			Packet data_in = Request.GetPacket("In");
			Packet data_out = Request.GetPacket("Out");
			Packet option = Request.GetPacket("Option");
			string file = Path.GetTempFileName();
			try
			{
				switch (Request.GetString("Service"))
				{
					case "Calc":
						BaseCalcLoad.Invoke(RPath, module, person, data_in, data_out, Request.GetString("Action"));
						break;
					case "Graph":
						Graph g = new Graph();
						BaseGraphLoad.Invoke(RPath, module, person, data_in, data_out, option, g);
						g.FileOut(file);
						answer["Graph"] = File.ReadAllBytes(file);
						break;
					case "Print":
						Canvas c = new Canvas();
						if (Request.GetString("Format").Length > 0)
							c.ImageType = Request.GetString("Format");
						BasePrintLoad.Invoke(RPath, module, person, data_in, data_out, option, c);
						c.FileOut(file);
						answer["Canvas"] = File.ReadAllBytes(file);
						break;
					case "Register":
					case "Activate":
						throw new Exception("The stand-in service registers and activates nothing: request refused.");
					case "Update":
						answer["Available"] = false;
						answer["Message"] = "No update is available for " + Request.GetString("Build") + ".";
						answer["Credential"] = "";
						return answer;
					default:
						throw new Exception("Unknown service: " + Request.GetString("Service"));
				}
			}
			finally
			{
				File.Delete(file);
			}
			answer["Person"] = person;
			answer["In"] = data_in;
			answer["Out"] = data_out;
			answer["Option"] = option;
			return answer;
		}
	}
}
