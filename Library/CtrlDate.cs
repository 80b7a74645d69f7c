using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Library
{
	/// <summary>A date picker shown in its CustomFormat; a blank format hides the date.</summary>
	public class CtrlDate : DateTimePicker
	{
		public CtrlDate()
		{
			Format = DateTimePickerFormat.Custom;
			CustomFormat = "MM/dd/yyyy";
			// mono's drop-down calendar draws its day names and numbers in cells as high as its font's Height, with a
			// format that draws only whole lines; libgdiplus lays a line out a pixel higher, so it drew none. Nor does
			// mono give the calendar the picker's range, so a day past it threw from the picker's Value.
			MonthCalendar calendar = typeof(DateTimePicker).GetField("month_calendar", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(this) as MonthCalendar;
			StringFormat cells = typeof(MonthCalendar).GetField("centered_format", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(calendar) as StringFormat;
			if (cells != null)
			{
				cells.FormatFlags &= ~StringFormatFlags.LineLimit;
				DropDown += delegate
				{
					calendar.MinDate = MinimumDateTime;
					calendar.MaxDate = MaxDate;
					calendar.MinDate = MinDate;
				};
			}
		}

		/// <summary>The format. mono's picker lays its parts out anew for a new format but draws them only when
		/// something else redraws it, so the picker redraws here.</summary>
		public new string CustomFormat
		{
			get { return base.CustomFormat; }
			set
			{
				base.CustomFormat = value;
				Invalidate();
			}
		}

		/// <summary>mono's picker keeps the places of its parts measured with the former font until the format is
		/// set again; with a larger font they are too low for a line, and libgdiplus draws no line that does not fit.
		/// The format is set again here.</summary>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			string format = CustomFormat;
			CustomFormat = null;
			CustomFormat = format;
		}

		/// <summary>mono's picker puts each part the user types or steps into Value at once, and Value throws past MinDate
		/// or MaxDate (the picker then stayed on the typed part). Here such a part is refused, as Windows refuses it.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			try
			{
				base.WndProc(ref m);
			}
			catch (ArgumentOutOfRangeException e) when (e.ParamName == "value")
			{
				typeof(DateTimePicker).GetField("editing_part_index", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, -1);
				Invalidate();
			}
		}
	}
}
