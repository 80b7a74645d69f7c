using System;

namespace Library
{
	/// <summary>Base of the modules a presentation calls by name: each reads and fills the show's DataBank for an action.</summary>
	public abstract class External
	{
		public string VNum = "";
		public string Comment = "";
		public string RPath = "";

		public External()
		{
		}

		public abstract void DoModule(Packet DataBank, string Action);

		/// <summary>Loads the module &lt;RPath&gt;&lt;Name&gt;.dll (class &lt;Name&gt;.&lt;Name&gt;) and runs an action on the DataBank.</summary>
		internal static void Invoke(string RPath, string Name, Packet DataBank, string Action)
		{
			External module = (External)PlugIn.Create(RPath, Name);
			module.DoModule(DataBank, Action);
		}
	}
}
