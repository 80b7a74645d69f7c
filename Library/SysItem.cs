using System;
using System.Xml;

namespace Library
{
	/// <summary>
	/// One installed system: its folder, assembly (form) name, and what it tells of itself in its resource
	/// container, &lt;FormName&gt;.NETRes: System.Init (NameCompany, NameProduct, ProductClass, ServiceGate,
	/// ResourceName, About, UpdateBuild) and Profile.xml (the products it offers).
	/// </summary>
	public class SysItem
	{
		public string RPath;
		public string FormName;
		public string UpdateBuild = "";
		public Packet Info = new Packet();

		internal SysItem(string RPath, string FormName)
		{
			this.RPath = RPath;
			this.FormName = FormName;
			InitFile init = new InitFile();
			try
			{
				init.FileText(new ResLoad().LoadString(RPath + FormName + ".NETRes|System.Init"));
			}
			catch
			{
			}
			foreach (string key in new string[] { "NameCompany", "NameProduct", "ProductClass", "ServiceGate", "ResourceName", "About" })
			{
				if (init.Exists(key))
					Info[key] = init.GetString(key);
			}
			UpdateBuild = init.GetString("UpdateBuild");
		}

		/// <summary>Whether the system is one of the builds named.</summary>
		public bool IsBuild(string[] Builds)
		{
			if (Builds != null)
			{
				foreach (string b in Builds)
				{
					if (string.Compare(b.Trim(), UpdateBuild, true) == 0)
						return true;
				}
			}
			return false;
		}

		/// <summary>The products the system offers in a state at an issue age (last or nearest birthday, as each product says).</summary>
		public ProdProfile Profiles(string StateCode, int AgeLast, int AgeNearest)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.LoadXml(new ResLoad().LoadString(RPath + FormName + ".NETRes|Profile.xml"));
			}
			catch
			{
				return new ProdProfile(null, StateCode, AgeLast, AgeNearest);
			}
			return new ProdProfile(doc.DocumentElement, StateCode, AgeLast, AgeNearest);
		}
	}
}
