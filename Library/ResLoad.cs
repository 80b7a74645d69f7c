using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Library
{
	/// <summary>
	/// Reads an entry of a part's resource container: "&lt;path&gt;.NETRes|&lt;entry&gt;".
	/// A .NETRes file is a zip archive of plain files. A missing container or entry throws.
	/// </summary>
	public class ResLoad
	{
		public ResLoad()
		{
		}

		public byte[] LoadBytes(string Spec)
		{
			int bar = Spec.LastIndexOf('|');
			if (bar < 0)
				throw new Exception("Resource name has no entry: " + Spec);
			string file = Spec.Substring(0, bar);
			string entry = Spec.Substring(bar + 1);
			if (!File.Exists(file))
				throw new FileNotFoundException("Resource file not found: " + file, file);
			using (ZipArchive zip = ZipFile.OpenRead(file))
			{
				foreach (ZipArchiveEntry e in zip.Entries)
				{
					if (string.Compare(e.FullName.Replace('\\', '/'), entry.Replace('\\', '/'), true) != 0)
						continue;
					using (Stream s = e.Open())
					using (MemoryStream m = new MemoryStream())
					{
						s.CopyTo(m);
						return m.ToArray();
					}
				}
			}
			throw new Exception("Resource not found: " + entry + " in " + file);
		}

		public string LoadString(string Spec)
		{
			byte[] data = LoadBytes(Spec);
			using (StreamReader r = new StreamReader(new MemoryStream(data), Encoding.UTF8, true))
				return r.ReadToEnd();
		}

		public void Extract(string Spec, string FileName)
		{
			File.WriteAllBytes(FileName, LoadBytes(Spec));
		}
	}
}
