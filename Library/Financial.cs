using System;

namespace Library
{
	/// <summary>
	/// Time-value-of-money figures. FV and PV grow or discount a present sum and a level payment and give a positive
	/// figure for positive inputs; PMT follows the spreadsheet sign rule: a balance given as a negative present value
	/// gives a positive payment. "Due" puts the payments at the start of each period.
	/// </summary>
	public class Financial
	{
		public static double FV(double Present, double Payment, double Rate, double Periods, bool Due)
		{
			if (Rate == 0)
				return Present + Payment * Periods;
			double grow = Math.Pow(1 + Rate, Periods);
			return Present * grow + Payment * (grow - 1) / Rate * (Due ? 1 + Rate : 1);
		}

		public static double PV(double Future, double Payment, double Rate, double Periods, bool Due)
		{
			if (Rate == 0)
				return Future + Payment * Periods;
			double grow = Math.Pow(1 + Rate, Periods);
			return Future / grow + Payment * (1 - 1 / grow) / Rate * (Due ? 1 + Rate : 1);
		}

		public static double PMT(double Future, double Present, double Rate, double Periods, bool Due)
		{
			if (Periods == 0)
				return 0;
			if (Rate == 0)
				return -(Present + Future) / Periods;
			double grow = Math.Pow(1 + Rate, Periods);
			return -(Present * grow + Future) * Rate / ((grow - 1) * (Due ? 1 + Rate : 1));
		}
	}
}
