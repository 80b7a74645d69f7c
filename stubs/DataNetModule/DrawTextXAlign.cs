// Stand-in for the host shell (DataNetModule): horizontal place of a text on a record's tile.
namespace DataNetModule
{
	public enum DrawTextXAlign
	{
		Left
	}
}
