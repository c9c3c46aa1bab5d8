// Stand-in for the ITLogLib2 logging library that MainForm calls: a small working replacement,
// written from MainForm's calls and comments alone, not the maker's library.

namespace iTechSoftware.ITLogLib2
{
	/// <summary>
	/// Level of a logmessage, written into its record.
	/// </summary>
	public enum ITLogLevel
	{
		Info
	}
}
