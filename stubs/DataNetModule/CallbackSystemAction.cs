// Stand-in for the host shell (DataNetModule): a module asks the shell for its settings by command.
namespace DataNetModule
{
	public delegate object CallbackSystemAction(string Command);
}
