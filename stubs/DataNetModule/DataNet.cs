// Stand-in for the host shell (DataNetModule): the shell's client database and module list, kept in memory.
// Records form a tree (a person, its employers, its illustrations ...); each record belongs to the module of its type.
using System;
using System.Collections;
using Library;

namespace DataNetModule
{
	public class DataNet
	{
		/// <summary>The shell's own settings (font, Init parent ...), answered by the host program.</summary>
		public CallbackSystemAction SystemAction;
		public ArrayList Modules = new ArrayList();
		public ArrayList Records = new ArrayList();
		private ModuleData pending;
		private int next_id = 1;

		public void Load(Module M)
		{
			M.Net = this;
			M.SystemAction = new CallbackSystemAction(AskSystem);
			M.MasterAction = new CallbackMasterAction(MasterAction);
			M.WhatCanAddTo = new CallbackWhatCanAddTo(WhatCanAddTo);
			Modules.Add(M);
		}

		private object AskSystem(string Command)
		{
			return SystemAction == null ? null : SystemAction(Command);
		}

		/// <summary>"Person.*" matches "Person.TelnoVio": each dot-separated part is equal or "*".</summary>
		public static bool Match(string Pattern, string Type)
		{
			string[] p = Pattern.Split('.');
			string[] t = Type.Split('.');
			if (p.Length != t.Length)
				return false;
			for (int i = 0; i < p.Length; i++)
				if (p[i] != "*" && t[i] != "*" && string.Compare(p[i], t[i], true) != 0)
					return false;
			return true;
		}

		public Module Find(string Type)
		{
			foreach (Module m in Modules)
				if (string.Compare(m.Type, Type, true) == 0)
					return m;
			throw new Exception("No module for records of type \"" + Type + "\"");
		}

		private ModuleData Record(string ID)
		{
			if (pending != null && pending.ID == ID)
				return pending;
			foreach (ModuleData d in Records)
				if (d.ID == ID)
					return d;
			throw new Exception("No record \"" + ID + "\"");
		}

		/// <summary>A copy of the record; the module's changes count once it hands it to SetData.</summary>
		public ModuleData GetData(string ID)
		{
			return Record(ID).Copy();
		}

		public void SetData(ModuleData MyData)
		{
			if (pending != null && pending.ID == MyData.ID)
			{
				Records.Add(MyData.Copy());
				pending = null;
				return;
			}
			Records[Records.IndexOf(Record(MyData.ID))] = MyData.Copy();
		}

		public string WhoIsParent(string ID)
		{
			return Record(ID).ParentID;
		}

		public string[] WhoIsChild(string ID, string Pattern)
		{
			ArrayList a = new ArrayList();
			foreach (ModuleData d in Records)
				if (d.ParentID == ID && Match(Pattern, d.Type))
					a.Add(d.ID);
			return (string[])a.ToArray(typeof(string));
		}

		/// <summary>Runs a command in the module of the record, with that record as its current one.</summary>
		public object ModuleAction(string ID, string Command)
		{
			Module m = Find(Record(ID).Type);
			string was = m.CurrentID;
			m.CurrentID = ID;
			try
			{
				return m.DoAction(Command);
			}
			finally
			{
				m.CurrentID = was;
			}
		}

		/// <summary>
		/// A new record of a module's type under a parent: the module's DoAdd fills it in and keeps it
		/// through SetData. The new record's ID, or null when the module did not keep it.
		/// </summary>
		public string Add(string ParentID, string Type, Packet DataNew)
		{
			Module m = Find(Type);
			ModuleData d = new ModuleData((next_id++).ToString(), m.Type, ParentID);
			foreach (object f in m.ListData)
				d.SetField(f is DataString ? ((DataString)f).Name : ((DataText)f).Name, "");
			ModuleData was_pending = pending;
			string was = m.CurrentID;
			pending = d;
			m.CurrentID = d.ID;
			try
			{
				m.DoAdd(DataNew);
			}
			finally
			{
				m.CurrentID = was;
				pending = was_pending;
			}
			foreach (ModuleData r in Records)
				if (r.ID == d.ID)
					return d.ID;
			return null;
		}

		/// <summary>Puts a record directly into the database (the shell's own records, such as a person).</summary>
		public string Put(string ParentID, string Type, Hashtable Fields)
		{
			ModuleData d = new ModuleData((next_id++).ToString(), Type, ParentID);
			foreach (DictionaryEntry e in Fields)
				d.SetField((string)e.Key, e.Value);
			Records.Add(d);
			return d.ID;
		}

		/// <summary>The types of the modules whose records may go under records of the pattern.</summary>
		public string[] WhatCanAddTo(string Pattern)
		{
			ArrayList a = new ArrayList();
			foreach (Module m in Modules)
				foreach (MyParent p in m.ListParent)
					if (Match(p.Pattern, Pattern) && !a.Contains(m.Type))
						a.Add(m.Type);
			return (string[])a.ToArray(typeof(string));
		}

		/// <summary>"GetInfo": the module's Info; "GetListAdd pattern": the MyAdd entries it offers under the pattern.</summary>
		public object MasterAction(string Type, string Command)
		{
			Module m = Find(Type);
			string[] cmd = Command.Split(new char[] { ' ' }, 2);
			switch (cmd[0].ToUpper())
			{
				case "GETINFO":
					return m.Info;
				case "GETLISTADD":
					ArrayList a = new ArrayList();
					foreach (MyParent p in m.ListParent)
						if (cmd.Length > 1 && Match(p.Pattern, cmd[1].Trim()))
							a.Add(p.Add);
					return a;
			}
			return null;
		}

		// The module of the record, with the record as its current one.
		private Module Current(string ID)
		{
			Module m = Find(Record(ID).Type);
			m.CurrentID = ID;
			return m;
		}

		/// <summary>The record becomes the module's current one and the module builds its menu (ListMenu).</summary>
		public Module Enter(string ID)
		{
			Module m = Current(ID);
			m.OnEnter();
			return m;
		}

		/// <summary>Opens the record in its module, and keeps the changes when the module says so.</summary>
		public bool Open(string ID)
		{
			ModuleData d = GetData(ID);
			if (!Current(ID).OpenTheData(d))
				return false;
			SetData(d);
			return true;
		}

		public string Tag(string ID)
		{
			return Find(Record(ID).Type).MakeTheTag(GetData(ID));
		}

		public ModuleDraw Draw(string ID)
		{
			ModuleDraw md = new ModuleDraw();
			Current(ID).MakeTheDraw(GetData(ID), md);
			return md;
		}

		/// <summary>Whether the record's module lets it be cut, to be pasted elsewhere.</summary>
		public bool Cut(string ID)
		{
			return Current(ID).CanCut();
		}

		/// <summary>
		/// Puts a cut (Move) or copied record under another parent, when its module lets it be pasted.
		/// The record's ID there, or null.
		/// </summary>
		public string Paste(string ID, string ParentID, bool Move)
		{
			if (!Current(ID).CanPaste())
				return null;
			ModuleData d = Move ? Record(ID) : GetData(ID);
			if (!Move)
			{
				d.ID = (next_id++).ToString();
				Records.Add(d);
			}
			d.ParentID = ParentID;
			return d.ID;
		}
	}
}
