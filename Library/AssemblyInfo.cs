using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Library
{
	/// <summary>Version, description and folder (RPath, ending in a separator) of the assembly that creates it.</summary>
	public class AssemblyInfo
	{
		public Version Version;
		public string Description = "";
		public string RPath;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AssemblyInfo()
			: this(Assembly.GetCallingAssembly())
		{
		}

		public AssemblyInfo(Assembly assembly)
		{
			Version = assembly.GetName().Version;
			object[] d = assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
			if (d.Length > 0)
				Description = ((AssemblyDescriptionAttribute)d[0]).Description;
			RPath = Path.GetDirectoryName(Path.GetFullPath(assembly.Location)) + Path.DirectorySeparatorChar;
		}
	}
}
