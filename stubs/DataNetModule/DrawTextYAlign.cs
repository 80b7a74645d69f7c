// Stand-in for the host shell (DataNetModule): vertical place of a text on a record's tile.
namespace DataNetModule
{
	public enum DrawTextYAlign
	{
		Top
	}
}
