namespace Library
{
	/// <summary>Lines a CtrlLedger draws between its cells.</summary>
	public enum LedgerGridLines
	{
		None
	}
}
