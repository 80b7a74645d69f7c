using System;
using System.Globalization;

namespace Library
{
	/// <summary>Number text for the forms and reports: "$1,234.50", "1,234", "25%", and lenient parsing back.</summary>
	public class TextForm
	{
		public static string SetDollar(decimal Value, int Decimals)
		{
			string s = SetReal(Math.Abs(Value), Decimals);
			return (Math.Round(Value, Decimals) < 0 ? "-$" : "$") + s;
		}

		/// <summary>Dollars and cents: "$1,234.50".</summary>
		public static string SetDollar(decimal Value)
		{
			return SetDollar(Value, 2);
		}

		public static string SetDollar(int Value, int Decimals)
		{
			return SetDollar((decimal)Value, Decimals);
		}

		public static string SetDollar(double Value, int Decimals)
		{
			return SetDollar(ToDecimal(Value), Decimals);
		}

		public static string SetReal(decimal Value, int Decimals)
		{
			return Math.Round(Value, Decimals, MidpointRounding.AwayFromZero).ToString("N" + Decimals, CultureInfo.InvariantCulture);
		}

		public static string SetReal(double Value, int Decimals)
		{
			return SetReal(ToDecimal(Value), Decimals);
		}

		/// <summary>Value is already in percent units: SetPercent(25, 0) is "25%".</summary>
		public static string SetPercent(decimal Value)
		{
			return SetPercent(Value, 2);
		}

		public static string SetPercent(decimal Value, int Decimals)
		{
			return SetReal(Value, Decimals) + "%";
		}

		public static string SetPercent(int Value, int Decimals)
		{
			return SetPercent((decimal)Value, Decimals);
		}

		public static string SetPercent(double Value, int Decimals)
		{
			return SetPercent(ToDecimal(Value), Decimals);
		}

		public static string SetInteger(int Value)
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>The number in a text box: "$", "%", "," and blanks are ignored; what is not a number is 0.</summary>
		public static decimal GetDecimal(string Text)
		{
			try
			{
				return Packet.ToDecimal(Text == null ? "" : Text);
			}
			catch (FormatException)
			{
				return 0;
			}
			catch (OverflowException)
			{
				return 0;
			}
		}

		public static int GetInt32(string Text)
		{
			decimal d = GetDecimal(Text);
			if (d > int.MaxValue || d < int.MinValue)
				return 0;
			return (int)Math.Round(d, 0, MidpointRounding.AwayFromZero);
		}

		private static decimal ToDecimal(double Value)
		{
			if (double.IsNaN(Value) || double.IsInfinity(Value) || Math.Abs(Value) > 7.9e27)
				return 0;
			return (decimal)Value;
		}
	}
}
