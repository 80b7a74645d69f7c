using System;
using System.Collections;
using System.Windows.Forms;

namespace Library
{
	/// <summary>
	/// The US states (with the District of Columbia) offered in the state lists, and the default state.
	/// Override applies settings: a key named by a state code renames it (an empty value drops it) and
	/// "Default" sets the default.
	/// </summary>
	public class StateList
	{
		private static readonly string[] states =
		{
			"AL", "Alabama", "AK", "Alaska", "AZ", "Arizona", "AR", "Arkansas", "CA", "California",
			"CO", "Colorado", "CT", "Connecticut", "DE", "Delaware", "DC", "District of Columbia", "FL", "Florida",
			"GA", "Georgia", "HI", "Hawaii", "ID", "Idaho", "IL", "Illinois", "IN", "Indiana",
			"IA", "Iowa", "KS", "Kansas", "KY", "Kentucky", "LA", "Louisiana", "ME", "Maine",
			"MD", "Maryland", "MA", "Massachusetts", "MI", "Michigan", "MN", "Minnesota", "MS", "Mississippi",
			"MO", "Missouri", "MT", "Montana", "NE", "Nebraska", "NV", "Nevada", "NH", "New Hampshire",
			"NJ", "New Jersey", "NM", "New Mexico", "NY", "New York", "NC", "North Carolina", "ND", "North Dakota",
			"OH", "Ohio", "OK", "Oklahoma", "OR", "Oregon", "PA", "Pennsylvania", "RI", "Rhode Island",
			"SC", "South Carolina", "SD", "South Dakota", "TN", "Tennessee", "TX", "Texas", "UT", "Utah",
			"VT", "Vermont", "VA", "Virginia", "WA", "Washington", "WV", "West Virginia", "WI", "Wisconsin",
			"WY", "Wyoming"
		};

		private ArrayList items = new ArrayList();
		private string def = "CA";

		public StateList()
		{
			for (int i = 0; i < states.Length; i += 2)
				items.Add(new StateItem(states[i], states[i + 1]));
		}

		public string Default
		{
			get { return def; }
			set { def = value == null ? "" : value.Trim().ToUpper(); }
		}

		public void Override(InitFile Settings)
		{
			for (int i = items.Count - 1; i >= 0; i--)
			{
				StateItem s = (StateItem)items[i];
				if (!Settings.Exists(s.StateCode))
					continue;
				string name = Settings.GetString(s.StateCode).Trim();
				if (name.Length == 0)
					items.RemoveAt(i);
				else
					items[i] = new StateItem(s.StateCode, name);
			}
			if (Settings.Exists("Default"))
				Default = Settings.GetString("Default");
		}

		/// <summary>Fills a list with the states; the default state is selected.</summary>
		public void DropFill(ComboBox Drop)
		{
			Drop.Items.Clear();
			foreach (StateItem s in items)
			{
				int i = Drop.Items.Add(s);
				if (string.Compare(s.StateCode, def, true) == 0)
					Drop.SelectedIndex = i;
			}
			if (Drop.SelectedIndex < 0 && Drop.Items.Count > 0)
				Drop.SelectedIndex = 0;
		}
	}
}
