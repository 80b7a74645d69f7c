// Stand-in for the host shell (DataNetModule): an "Add" menu entry ("Group|Item") and the data a new record starts with.
using Library;

namespace DataNetModule
{
	public class MyAdd
	{
		public string Text;
		public Packet DataNew = new Packet();

		public MyAdd(string Text)
		{
			this.Text = Text;
		}
	}
}
