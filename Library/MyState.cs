using System;
using System.Windows.Forms;

namespace Library
{
	/// <summary>The client's state, tracked as the state lists change.</summary>
	public class MyState
	{
		public string Default = "";
		public string StateCode = "";
		public string StateName = "";

		public MyState()
		{
		}

		/// <summary>Takes a state; true when it differs from the one held.</summary>
		public bool Changed(StateItem Item)
		{
			if (Item == null || string.Compare(Item.StateCode, StateCode, true) == 0)
				return false;
			StateCode = Item.StateCode;
			StateName = Item.StateName;
			return true;
		}

		/// <summary>The item of a state list with the code; else the default state's; else the first.</summary>
		public StateItem GetStateItem(ComboBox Drop, string Code)
		{
			StateItem item = Find(Drop, Code);
			if (item == null)
				item = Find(Drop, Default);
			if (item == null && Drop.Items.Count > 0)
				item = Drop.Items[0] as StateItem;
			return item;
		}

		private static StateItem Find(ComboBox Drop, string Code)
		{
			if (Code == null || Code.Trim().Length == 0)
				return null;
			foreach (object o in Drop.Items)
			{
				StateItem s = o as StateItem;
				if (s != null && string.Compare(s.StateCode, Code.Trim(), true) == 0)
					return s;
			}
			return null;
		}
	}
}
