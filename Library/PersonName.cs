using System;

namespace Library
{
	/// <summary>A person's name from its parts: "First Middle Last", or "Last, First Middle" for lists and file names.</summary>
	public class PersonName
	{
		public static string NameFull(string First, string Middle, string Last)
		{
			return Join(" ", Join(" ", First, Middle), Last);
		}

		public static string NameFullReverse(string First, string Middle, string Last)
		{
			return Join(", ", Last, Join(" ", First, Middle));
		}

		private static string Join(string Separator, string A, string B)
		{
			A = A == null ? "" : A.Trim();
			B = B == null ? "" : B.Trim();
			if (A.Length == 0)
				return B;
			if (B.Length == 0)
				return A;
			return A + Separator + B;
		}
	}
}
