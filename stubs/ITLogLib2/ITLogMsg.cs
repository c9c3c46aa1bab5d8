// Stand-in for the ITLogLib2 logging library that MainForm calls: a small working replacement,
// written from MainForm's calls and comments alone, not the maker's library.
using System;
using System.Collections.Generic;
using System.Text;

namespace iTechSoftware.ITLogLib2
{
	/// <summary>
	/// One logmessage, built up with Add and AddParam and written by Send. A message that is
	/// still pending is sent by Dispose, by the next Create on the same object, or at the
	/// latest by the finalizer when the GC collects the object.
	/// </summary>
	public class ITLogMsg : IDisposable
	{
		private readonly StringBuilder text = new StringBuilder();
		private readonly List<string> paramNames = new List<string>();
		private string module;
		private string testCase;
		private ITLogLevel level;
		private string channelName;
		private DateTime time;
		private bool pending;

		public ITLogMsg()
		{
		}

		public ITLogMsg(string module, string testCase, ITLogLevel level, string channelName)
		{
			Create(module, testCase, level, channelName);
		}

		// The finalizer runs on the GC's finalizer thread; ITLogLib guards the write.
		~ITLogMsg()
		{
			if (pending)
			{
				Send();
			}
		}

		// Starts a new message in this object. A message still pending in it is sent first.
		public void Create(string module, string testCase, ITLogLevel level, string channelName)
		{
			if (pending)
			{
				Send();
			}
			this.module = module;
			this.testCase = testCase;
			this.level = level;
			this.channelName = channelName;
			time = DateTime.Now;
			text.Length = 0;
			paramNames.Clear();
			pending = true;
		}

		// Appends the value's text to the message
		public void Add(object value)
		{
			text.Append(value);
		}

		// Keeps the parameter with the message and shows its name and/or value in the text.
		// A parameter name may stand only once in a message.
		public bool AddParam(string name, string value, bool showValue, bool showName)
		{
			if (!pending)
			{
				return ITLogLib.Fail(ITLogLib.ErrNoLogMsg, "AddParam: no logmessage was created.");
			}
			if (string.IsNullOrEmpty(name) || paramNames.Contains(name))
			{
				return ITLogLib.Fail(ITLogLib.ErrParam, "AddParam: the parameter name '" + name + "' is empty or already in this logmessage.");
			}
			paramNames.Add(name);
			if (showName)
			{
				text.Append(name);
			}
			if (showName && showValue)
			{
				text.Append('=');
			}
			if (showValue)
			{
				text.Append(value);
			}
			return true;
		}

		// Writes the message to its channel's logfile
		public bool Send()
		{
			if (!pending)
			{
				return ITLogLib.Fail(ITLogLib.ErrNoLogMsg, "Send: no logmessage was created, or it was sent already.");
			}
			pending = false;
			return ITLogLib.Write(time, level, module, testCase, text.ToString(), channelName);
		}

		// Sends a message that is still pending
		public void Dispose()
		{
			if (pending)
			{
				Send();
			}
			GC.SuppressFinalize(this);
		}
	}
}
