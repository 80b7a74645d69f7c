// Stand-in for the host shell (DataNetModule): a menu entry the shell shows for a module's record ("-" is a separator);
// choosing it sends Command to the module's DoAction.
namespace DataNetModule
{
	public class MyMenu
	{
		public string Text;
		public string Command;

		public MyMenu(string Text, string Command)
		{
			this.Text = Text;
			this.Command = Command;
		}
	}
}
