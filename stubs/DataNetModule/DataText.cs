// Stand-in for the host shell (DataNetModule): a text field of any length of a module's records.
namespace DataNetModule
{
	public class DataText
	{
		public string Name;

		public DataText(string Name)
		{
			this.Name = Name;
		}
	}
}
