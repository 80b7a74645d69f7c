using System;
using System.Collections;
using System.IO;

namespace Library
{
	/// <summary>
	/// The registry of installed systems other parts can hand a case to: Integrate.Init in the Library's folder,
	/// one line a system, "Sys&lt;n&gt;=&lt;form type&gt;,&lt;assembly name&gt;[,&lt;folder&gt;]" (no folder: the registry's own).
	/// </summary>
	public class Integrate
	{
		/// <summary>The systems registered under a form type (e.g. "LibProdForm"), in registry order.</summary>
		public static ArrayList GetSystems(string FormType)
		{
			string rpath = new AssemblyInfo(typeof(Integrate).Assembly).RPath;
			InitFile reg = new InitFile();
			reg.FileLoad(rpath + "Integrate.Init");
			ArrayList list = new ArrayList();
			for (int i = 0; reg.Exists("Sys" + i); i++)
			{
				string[] part = reg.GetString("Sys" + i).Split(',');
				if (part.Length < 2 || string.Compare(part[0].Trim(), FormType, true) != 0)
					continue;
				string folder = part.Length > 2 && part[2].Trim().Length > 0 ? part[2].Trim() : rpath;
				if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
					folder += Path.DirectorySeparatorChar;
				list.Add(new SysItem(folder, part[1].Trim()));
			}
			return list;
		}
	}
}
