namespace Library
{
	/// <summary>Passed to InitFile.FormLoad by a resizable window: its saved size is put back with its place.</summary>
	public class FormSize
	{
	}
}
