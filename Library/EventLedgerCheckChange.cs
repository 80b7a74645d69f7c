namespace Library
{
	/// <summary>A tick box in a CtrlLedger changed; x and y are its 1-based column and row.</summary>
	public delegate void EventLedgerCheckChange(int x, int y);
}
