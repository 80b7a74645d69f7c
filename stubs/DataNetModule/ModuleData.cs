// Stand-in for the host shell (DataNetModule): one record of the shell's client database, kept in memory by DataNet.
// A module gets a copy through GetData and hands it back through SetData.
using System;
using System.Collections;

namespace DataNetModule
{
	public class ModuleData
	{
		public string ID;
		public string Type;
		public string ParentID;
		private Hashtable fields = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public ModuleData(string ID, string Type, string ParentID)
		{
			this.ID = ID;
			this.Type = Type;
			this.ParentID = ParentID;
		}

		/// <summary>The field's value, or null when it was never set.</summary>
		public object GetField(string Name)
		{
			return fields[Name];
		}

		public void SetField(string Name, object Value)
		{
			fields[Name] = Value;
		}

		public ModuleData Copy()
		{
			ModuleData d = new ModuleData(ID, Type, ParentID);
			foreach (DictionaryEntry e in fields)
				d.fields[e.Key] = e.Value;
			return d;
		}
	}
}
