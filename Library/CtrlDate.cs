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
	}
}
