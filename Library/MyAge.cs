using System;

namespace Library
{
	/// <summary>
	/// The client's age, from a birth date or from an age alone. AgeLast is the age on the last day of this
	/// year; AgeNearest the age at the nearest birthday to today. An age alone gives a birth date on the last
	/// day of the birth year.
	/// </summary>
	public class MyAge
	{
		public DateTime DOB = DateTime.Today;
		public int AgeLast;
		public int AgeNearest;

		public MyAge()
		{
		}

		/// <summary>Takes a birth date; true when the date or the age changed.</summary>
		public bool Changed(DateTime BirthDate)
		{
			DateTime dob = BirthDate.Date;
			int age = DateTime.Today.Year - dob.Year;
			bool changed = dob != DOB || age != AgeLast;
			DOB = dob;
			AgeLast = age;
			DateTime last = dob.AddYears(DateTime.Today.Year - dob.Year);
			if (last > DateTime.Today)
				last = last.AddYears(-1);
			int years = last.Year - dob.Year;
			AgeNearest = (DateTime.Today - last).TotalDays * 2 >= (last.AddYears(1) - last).TotalDays ? years + 1 : years;
			return changed;
		}

		/// <summary>Takes an age on the last day of this year; true when it changed.</summary>
		public bool Changed(int Age)
		{
			if (Age < 0)
				Age = 0;
			bool changed = Age != AgeLast;
			DOB = new DateTime(DateTime.Today.Year - Age, 12, 31);
			AgeLast = Age;
			AgeNearest = Age;
			return changed;
		}
	}
}
