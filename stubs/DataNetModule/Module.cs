// Stand-in for the host shell (DataNetModule): the base class of a module plug-in of the client-database shell.
// The shell itself can't be had; DataNet keeps the records in memory and answers the calls a module makes.
using System;
using System.Collections;
using Library;

namespace DataNetModule
{
	public class Module
	{
		public Packet Info = new Packet();
		public string RPath = "";
		public string VNum = "";
		public string Comment = "";
		public string Company = "";
		public int Code;
		public string Table = "";
		public string Extension = "";
		public ArrayList ListParent = new ArrayList();
		public ArrayList ListData = new ArrayList();
		public ArrayList ListMenu = new ArrayList();
		public string[] SortBy = new string[0];
		public string TreeNode = "";
		public CallbackSystemAction SystemAction;
		public CallbackMasterAction MasterAction;
		public CallbackWhatCanAddTo WhatCanAddTo;
		public DataNet Net;
		internal string CurrentID = "";

		public Module()
		{
		}

		/// <summary>The type of the module's records, "Table.Extension".</summary>
		public string Type
		{
			get { return Table + "." + Extension; }
		}

		// What a module may override; the shell's defaults do nothing.
		public virtual void OnEnter()
		{
		}

		public virtual void DoAdd(Packet DataNew)
		{
		}

		public virtual object DoAction(string Command)
		{
			return null;
		}

		public virtual bool DoSetup()
		{
			return false;
		}

		public virtual bool CanCut()
		{
			return true;
		}

		public virtual bool CanPaste()
		{
			return true;
		}

		public virtual string MakeTheTag(ModuleData MyData)
		{
			return MyData.ID;
		}

		public virtual void MakeTheDraw(ModuleData MyData, ModuleDraw MyDraw)
		{
		}

		public virtual bool OpenTheData(ModuleData MyData)
		{
			return false;
		}

		// What the shell answers.
		/// <summary>The record the shell is working on for this module (the one being added, opened or acted on).</summary>
		public string GetID()
		{
			return CurrentID;
		}

		public ModuleData GetData(string ID)
		{
			return Net.GetData(ID);
		}

		public void SetData(ModuleData MyData)
		{
			Net.SetData(MyData);
		}

		public string WhoIsParent(string ID)
		{
			return Net.WhoIsParent(ID);
		}

		public string[] WhoIsChild(string ID, string Type)
		{
			return Net.WhoIsChild(ID, Type);
		}

		public object ModuleAction(string ID, string Command)
		{
			return Net.ModuleAction(ID, Command);
		}

		public string ModuleAdd(string ParentID, string Type, Packet DataNew)
		{
			return Net.Add(ParentID, Type, DataNew);
		}
	}
}
