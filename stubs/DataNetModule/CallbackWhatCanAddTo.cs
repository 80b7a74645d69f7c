// Stand-in for the host shell (DataNetModule): the types of the modules whose records can go under a parent pattern.
namespace DataNetModule
{
	public delegate string[] CallbackWhatCanAddTo(string Pattern);
}
