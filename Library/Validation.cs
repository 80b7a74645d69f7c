using System;
using System.Windows.Forms;

namespace Library
{
	/// <summary>An entry the form cannot take: the message, the control to focus and the tab that holds it.</summary>
	public class Validation : Exception
	{
		public Control TheControl;
		public TabPage TheTab;

		public Validation(string Message, Control TheControl)
			: base(Message)
		{
			this.TheControl = TheControl;
			for (Control c = TheControl; c != null; c = c.Parent)
			{
				if (c is TabPage)
				{
					TheTab = (TabPage)c;
					break;
				}
			}
		}
	}
}
