// Stand-in for the host shell: its own Employer records under a person (organization, title, dates, pay).
using System;
using DataNetModule;
using Library;

namespace DataNetHost
{
	public class ModEmployer : Module
	{
		public ModEmployer()
		{
			Table = "Employer";
			Extension = "TelnoVio";
			Comment = "Employer";
		}

		/// <summary>"CashIn": annual pay; "PayIncrease": yearly raise in percent; "PayPeriods": paychecks a year.</summary>
		public override object DoAction(string Command)
		{
			ModuleData d = GetData(GetID());
			switch (Command.ToUpper())
			{
				case "CASHIN":
					return (decimal)d.GetField("CashIn");
				case "PAYINCREASE":
					return (decimal)d.GetField("PayIncrease");
				case "PAYPERIODS":
					return (int)d.GetField("PayPeriods");
			}
			return null;
		}

		public override string MakeTheTag(ModuleData MyData)
		{
			return (string)MyData.GetField("Organization") + ", " + (string)MyData.GetField("Title");
		}
	}
}
