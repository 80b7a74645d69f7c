using System;
using System.Net;

namespace Library
{
	/// <summary>
	/// How the web service is reached, read from ProxySetup.Init in the Library's folder:
	/// ServiceURL replaces the address the program names (without it no service is called),
	/// ProxyAddress ("host:port") sends the calls through an HTTP proxy with the user's default credentials.
	/// </summary>
	public class ProxySetup
	{
		public const string FileName = "ProxySetup.Init";
		public string ServiceURL = "";
		public string ProxyAddress = "";

		public ProxySetup()
		{
			InitFile init = new InitFile();
			init.FileLoad(new AssemblyInfo(typeof(ProxySetup).Assembly).RPath + FileName);
			ServiceURL = init.GetString("ServiceURL");
			ProxyAddress = init.GetString("ProxyAddress");
		}

		internal IWebProxy Proxy()
		{
			if (ProxyAddress.Length == 0)
				return null;
			WebProxy proxy = new WebProxy(ProxyAddress);
			proxy.UseDefaultCredentials = true;
			return proxy;
		}
	}
}
