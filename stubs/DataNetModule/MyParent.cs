// Stand-in for the host shell (DataNetModule): the records (a type pattern such as "Person.*") a module's records can be added under.
namespace DataNetModule
{
	public class MyParent
	{
		public string Pattern;
		public MyAdd Add;

		public MyParent(string Pattern, MyAdd Add)
		{
			this.Pattern = Pattern;
			this.Add = Add;
		}
	}
}
