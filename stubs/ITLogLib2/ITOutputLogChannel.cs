// Stand-in for the ITLogLib2 logging library that MainForm calls: a small working replacement,
// written from MainForm's calls and comments alone, not the maker's library.

namespace iTechSoftware.ITLogLib2
{
	/// <summary>
	/// An open logchannel, as ITLogLib.OpenLogChannel and ITLogLib.get_LogChannel hand it out.
	/// </summary>
	public class ITOutputLogChannel
	{
		private readonly string name;
		private readonly string currentLogFile;

		internal ITOutputLogChannel(string name, string currentLogFile)
		{
			this.name = name;
			this.currentLogFile = currentLogFile;
		}

		// Full path of the logfile this channel writes
		public string CurrentLogFile
		{
			get { return currentLogFile; }
		}

		// Writes one message of level Info to this channel
		public bool QuickLog(string module, string testCase, string text)
		{
			return ITLogLib.QuickLog(module, testCase, text, ITLogLevel.Info, name);
		}

		// Starts a logmessage of level Info for this channel; it is written on Send or Dispose
		public ITLogMsg CreateLogMsg(string module, string testCase)
		{
			return new ITLogMsg(module, testCase, ITLogLevel.Info, name);
		}
	}
}
