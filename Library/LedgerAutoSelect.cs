namespace Library
{
	/// <summary>What a click in a CtrlLedger selects.</summary>
	public enum LedgerAutoSelect
	{
		None,
		Row
	}
}
