using System;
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
	}
}
