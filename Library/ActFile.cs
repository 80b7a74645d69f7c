using System;
using System.IO;

namespace Library
{
	/// <summary>
	/// An activation file: the names the copy is activated for and its end, in days after 2000-01-01 (0 = no end).
	/// Kept as Packet markup under &lt;Activate&gt;; Load throws when the file is not one.
	/// </summary>
	public class ActFile
	{
		public string NameFirst = "";
		public string NameMiddle = "";
		public string NameLast = "";
		public int Expire;

		public ActFile()
		{
		}

		public void Load(string FileName)
		{
			Packet p = new Packet();
			if (!p.MarkupIn(File.ReadAllText(FileName), "Activate") || !p.TestValue("Expire"))
				throw new Exception("Not an activation file: " + FileName);
			NameFirst = p.GetString("NameFirst");
			NameMiddle = p.GetString("NameMiddle");
			NameLast = p.GetString("NameLast");
			Expire = p.GetInt32("Expire");
		}

		public void Save(string FileName)
		{
			Packet p = new Packet();
			p["NameFirst"] = NameFirst;
			p["NameMiddle"] = NameMiddle;
			p["NameLast"] = NameLast;
			p["Expire"] = Expire;
			File.WriteAllText(FileName, "<Activate>\r\n" + p.MarkupOut(true) + "</Activate>\r\n");
		}
	}
}
