using System;
using System.IO;

namespace Library
{
	/// <summary>Per-user folders of a product build, ending in a separator.</summary>
	public class WorkPath
	{
		public static string FolderBuild(WorkPathType Type, string Gate, string Build)
		{
			Environment.SpecialFolder root = Type == WorkPathType.Input
				? Environment.SpecialFolder.LocalApplicationData : Environment.SpecialFolder.ApplicationData;
			string dir = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(root), "TelnoVio"), Gate), Build);
			if (Type == WorkPathType.Input)
				dir = Path.Combine(dir, "Input");
			return dir + Path.DirectorySeparatorChar;
		}
	}
}
