using System;
using System.Collections;
using System.Xml;

namespace Library
{
	/// <summary>
	/// Records of a system's profile (its companies and products), each an element with an Id.
	/// A path reads an attribute: "P1.Name"; a step written "Company()" follows the Id held in that
	/// attribute to its record: "P1.Company().Name".
	/// </summary>
	public class ProdProfile
	{
		private ArrayList records = new ArrayList();

		/// <summary>
		/// The records of Root (none without one) open in the state at the age: States (a comma list, empty for all),
		/// AgeMin, AgeMax, AgeBasis (Last or Nearest).
		/// </summary>
		internal ProdProfile(XmlElement Root, string StateCode, int AgeLast, int AgeNearest)
		{
			if (Root == null)
				return;
			foreach (XmlNode n in Root.ChildNodes)
			{
				if (!(n is XmlElement) || !((XmlElement)n).HasAttribute("Id"))
					continue;
				XmlElement e = (XmlElement)n;
				string states = e.GetAttribute("States").Trim();
				bool open = states.Length == 0 || ("," + states.Replace(" ", "") + ",").ToUpper().IndexOf("," + StateCode.ToUpper() + ",") >= 0;
				int age = string.Compare(e.GetAttribute("AgeBasis"), "Nearest", true) == 0 ? AgeNearest : AgeLast;
				if (e.HasAttribute("AgeMin") && age < TextForm.GetInt32(e.GetAttribute("AgeMin")))
					open = false;
				if (e.HasAttribute("AgeMax") && age > TextForm.GetInt32(e.GetAttribute("AgeMax")))
					open = false;
				if (open)
					records.Add(e);
			}
		}

		/// <summary>The Ids of the records that start with the prefix ("" for all).</summary>
		public string[] ListRecord(string Prefix)
		{
			ArrayList ids = new ArrayList();
			foreach (XmlElement e in records)
			{
				if (e.GetAttribute("Id").StartsWith(Prefix, StringComparison.OrdinalIgnoreCase))
					ids.Add(e.GetAttribute("Id"));
			}
			return (string[])ids.ToArray(typeof(string));
		}

		/// <summary>The value at the path, "" where a step finds nothing.</summary>
		public string GetString(string PathName)
		{
			string[] step = PathName.Split('.');
			XmlElement e = Find(step[0]);
			for (int i = 1; i < step.Length && e != null; i++)
			{
				if (!step[i].EndsWith("()"))
					return i == step.Length - 1 ? e.GetAttribute(step[i]) : "";
				e = Find(e.GetAttribute(step[i].Substring(0, step[i].Length - 2)));
			}
			return "";
		}

		private XmlElement Find(string Id)
		{
			foreach (XmlElement e in records)
			{
				if (string.Compare(e.GetAttribute("Id"), Id, true) == 0)
					return e;
			}
			return null;
		}
	}
}
