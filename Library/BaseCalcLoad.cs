using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Library
{
	/// <summary>Loads a calculator by name from RPath (&lt;RPath&gt;&lt;name&gt;.dll, class &lt;name&gt;.&lt;name&gt;) and runs it.</summary>
	public class BaseCalcLoad
	{
		public static void Invoke(string RPath, string Name, Packet DataPerson, Packet DataIn, Packet DataOut, string Action)
		{
			BaseCalc calc = (BaseCalc)PlugIn.Create(RPath, Name);
			calc.DoCalc(DataPerson, DataIn, DataOut, Action);
		}

		/// <summary>Runs the calculator through the web service: the packets go out and come back changed as Invoke leaves them.</summary>
		public static void Service(Form Parent, ProxySetup Setup, string URL, int Timeout, string Gate, string Key, string Name, Packet DataPerson, Packet DataIn, Packet DataOut, string Action)
		{
			Packet request = ServiceCall.Request("Calc", Gate, Key);
			request["Module"] = Name;
			request["Action"] = Action;
			ServiceCall.Module(Setup, URL, Timeout, request, DataPerson, DataIn, DataOut, null);
		}
	}

	/// <summary>Creates the plug-in class &lt;name&gt;.&lt;name&gt; of the assembly &lt;RPath&gt;&lt;name&gt;.dll.</summary>
	internal class PlugIn
	{
		internal static object Create(string RPath, string Name)
		{
			string file = Path.GetFullPath(RPath + Name + ".dll");
			if (!File.Exists(file))
				throw new Exception("Module not found: " + RPath + Name + ".dll");
			Assembly asm = Assembly.LoadFrom(file);
			Type type = asm.GetType(Name + "." + Name, true, true);
			try
			{
				return Activator.CreateInstance(type);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
}
