// Stand-in for the host shell (DataNetModule): a short text field of a module's records.
namespace DataNetModule
{
	public class DataString
	{
		public string Name;
		public int Length;

		public DataString(string Name, int Length)
		{
			this.Name = Name;
			this.Length = Length;
		}
	}
}
