using System;
using System.IO;
using System.Net;
using System.Text;

namespace Library
{
	/// <summary>
	/// One call to the web service: the request packet goes out as XML (&lt;Request&gt; + Packet markup) in an HTTP POST,
	/// and the answer comes back the same way in &lt;Answer&gt;; an answer holding "Fault" is thrown as an exception.
	/// The address is the ProxySetup's ServiceURL; the address the program names is never called.
	/// </summary>
	internal class ServiceCall
	{
		internal static Packet Post(ProxySetup Setup, string URL, int Timeout, Packet Request)
		{
			if (Setup == null)
				Setup = new ProxySetup();
			if (Setup.ServiceURL.Length == 0)
				throw new Exception("No service address is set (ServiceURL in " + ProxySetup.FileName + ")" + (URL.Length > 0 ? "; " + URL + " is not called." : "."));
			HttpWebRequest web = (HttpWebRequest)WebRequest.Create(Setup.ServiceURL);
			web.Method = "POST";
			web.ContentType = "text/xml; charset=utf-8";
			web.Proxy = Setup.Proxy();
			web.ServicePoint.Expect100Continue = false;
			if (Timeout > 0)
			{
				web.Timeout = Timeout;
				web.ReadWriteTimeout = Timeout;
			}
			byte[] body = Encoding.UTF8.GetBytes("<Request>" + Request.MarkupOut(false) + "</Request>");
			web.ContentLength = body.Length;
			using (Stream s = web.GetRequestStream())
				s.Write(body, 0, body.Length);
			string text;
			using (WebResponse r = web.GetResponse())
			using (StreamReader sr = new StreamReader(r.GetResponseStream(), Encoding.UTF8))
				text = sr.ReadToEnd();
			Packet answer = new Packet();
			if (!answer.MarkupIn(text, "Answer"))
				throw new Exception("The service sent no answer.");
			if (answer.TestValue("Fault"))
				throw new Exception(answer.GetString("Fault"));
			return answer;
		}

		/// <summary>The request every call starts with: what is asked, and the gate and key that identify the program.</summary>
		internal static Packet Request(string Service, string Gate, string Key)
		{
			Packet p = new Packet();
			p["Service"] = Service;
			p["Gate"] = Gate;
			p["Key"] = Key;
			return p;
		}

		/// <summary>
		/// Runs a module through the service: its packets (Person, In, Out, and Option unless null) go with the
		/// request and come back changed. The answer is returned for what else it holds.
		/// </summary>
		internal static Packet Module(ProxySetup Setup, string URL, int Timeout, Packet Request, Packet DataPerson, Packet DataIn, Packet DataOut, Packet DataOption)
		{
			Request["Person"] = DataPerson;
			Request["In"] = DataIn;
			Request["Out"] = DataOut;
			if (DataOption != null)
				Request["Option"] = DataOption;
			Packet answer = Post(Setup, URL, Timeout, Request);
			Return(answer, "Person", DataPerson);
			Return(answer, "In", DataIn);
			Return(answer, "Out", DataOut);
			Return(answer, "Option", DataOption);
			return answer;
		}

		/// <summary>Hands a file held in a packet (one the service sent back, a graph in a DataBank) to a reader that takes a path (Graph.FileIn, Canvas.FileIn).</summary>
		internal static void FileIn(Packet Answer, string Name, Action<string> Read)
		{
			string file = Path.GetTempFileName();
			try
			{
				File.WriteAllBytes(file, Answer.GetFile(Name));
				Read(file);
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>Puts the packets the service sent back into the caller's packets.</summary>
		private static void Return(Packet Answer, string Name, Packet Target)
		{
			if (Target == null || !(Answer[Name] is Packet))
				return;
			Target.Reset();
			Target.Import(Answer.GetPacket(Name));
		}
	}
}
