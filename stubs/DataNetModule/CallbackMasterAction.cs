// Stand-in for the host shell (DataNetModule): a module sends a command to another module, named by its type.
namespace DataNetModule
{
	public delegate object CallbackMasterAction(string Type, string Command);
}
