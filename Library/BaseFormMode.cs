using System;

namespace Library
{
	/// <summary>
	/// How a form is run. Each form names the three modes in its own words, so the names are aliases:
	/// installed without case files (the settings are kept as the default case on closing);
	/// standalone with case files (New, Open, Save, Backup, Restore; closing asks to save);
	/// opened by a caller, which passes the case in and takes it back on OK.
	/// </summary>
	public enum BaseFormMode
	{
		INSTALL = 0, FromShell = 0, Default = 0, ExecuteOnly = 0, Batch = 0,
		StoreDisk = 0, FileNew = 0, Edit = 0, Modify = 0, CreateNew = 0, Report = 0, Vendor = 0,

		STANDALONE = 1, FromShellLite = 1, Initial = 1, TrustedExecute = 1, Manage = 1,
		StoreInternet = 1, FileSave = 1, Add = 1, CreateCopy = 1, Present = 1, Sale = 1,

		INTERNET = 2, FromCaller = 2, AutoLoad = 2, InteractContain = 2, GraphView = 2,
		VolatileData = 2, Presentation = 2, CreateImport = 2, REGULAR = 2, Pro = 2,

		/// <summary>Data imported from markup: closing does nothing more.</summary>
		XMLImport = 3
	}
}
