// Stand-in for the ITLogLib2 logging library that MainForm calls: a small working replacement,
// written from MainForm's calls and comments alone, not the maker's library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace iTechSoftware.ITLogLib2
{
	/// <summary>
	/// The library's static part: initialization from a config file, the logchannels and
	/// QuickLog. Each message is written to its channel's logfile at once.
	/// The config file holds one line per channel, "name=logfile", the logfile relative to the
	/// config file; paths may use \ or /.
	/// </summary>
	public static class ITLogLib
	{
		internal const int ErrNotInitialized = 1;
		internal const int ErrAlreadyInitialized = 2;
		internal const int ErrConfigFile = 3;
		internal const int ErrUnknownChannel = 4;
		internal const int ErrChannelNotOpen = 5;
		internal const int ErrLogFile = 6;
		internal const int ErrUnlicensedSizeLimit = 7;
		internal const int ErrRunApplication = 8;
		internal const int ErrNoLogMsg = 9;
		internal const int ErrParam = 10;

		// This stand-in knows no valid licence key, so it always runs unlicensed, and unlicensed
		// each logfile stops growing at this size.
		private const long UnlicensedLogFileSizeLimit = 1024 * 1024;
		private const string StdLogChannelName = "StdLog";

		// Guards all state: messages also arrive from the GC's finalizer thread.
		private static readonly object sync = new object();
		// Channel name -> full path of its logfile, as the config file names them; null while not initialized
		private static Dictionary<string, string> configuredLogFiles;
		private static readonly Dictionary<string, ITOutputLogChannel> openChannels = new Dictionary<string, ITOutputLogChannel>();
		private static string configFile = "";
		private static int lastErrorCode;
		private static string lastErrorDescription = "";

		public static bool IsInitialized
		{
			get { lock (sync) { return configuredLogFiles != null; } }
		}

		// Full path of the config file in use, "" when not initialized
		public static string ConfigFile
		{
			get { lock (sync) { return configFile; } }
		}

		// Code and description of the last failed call
		public static int LastErrorCode
		{
			get { lock (sync) { return lastErrorCode; } }
		}

		public static string LastErrorDescription
		{
			get { lock (sync) { return lastErrorDescription; } }
		}

		// Reads the config file and opens the channel StdLog. The application name only names
		// a log context for plugins such as syslog, which this stand-in has not; no licence key is
		// valid here.
		public static bool Initialize(string appName, string configFile, string licenseKey)
		{
			lock (sync)
			{
				if (configuredLogFiles != null)
				{
					return Fail(ErrAlreadyInitialized, "ITLogLib is already initialized.");
				}
				Dictionary<string, string> logFiles = new Dictionary<string, string>();
				string fullPath;
				try
				{
					fullPath = Path.GetFullPath(ToLocalPath(configFile));
					string directory = Path.GetDirectoryName(fullPath);
					foreach (string line in File.ReadAllLines(fullPath))
					{
						int equals = line.IndexOf('=');
						if (equals > 0)
						{
							logFiles[line.Substring(0, equals).Trim()] = Path.GetFullPath(Path.Combine(directory, ToLocalPath(line.Substring(equals + 1).Trim())));
						}
					}
				}
				catch (Exception ex)
				{
					return Fail(ErrConfigFile, "Cannot read the config file " + configFile + ": " + ex.Message);
				}
				configuredLogFiles = logFiles;
				ITLogLib.configFile = fullPath;
				if (OpenLogChannel(StdLogChannelName) == null)
				{
					configuredLogFiles = null;
					ITLogLib.configFile = "";
					return false;
				}
				return true;
			}
		}

		// Closes every channel
		public static bool Deinitialize()
		{
			lock (sync)
			{
				if (configuredLogFiles == null)
				{
					return Fail(ErrNotInitialized, "ITLogLib is not initialized.");
				}
				openChannels.Clear();
				configuredLogFiles = null;
				configFile = "";
				return true;
			}
		}

		// Opens a channel that the config file names; null on failure
		public static ITOutputLogChannel OpenLogChannel(string name)
		{
			lock (sync)
			{
				if (configuredLogFiles == null)
				{
					Fail(ErrNotInitialized, "ITLogLib is not initialized.");
					return null;
				}
				ITOutputLogChannel channel;
				if (openChannels.TryGetValue(name, out channel))
				{
					return channel;
				}
				string logFile;
				if (!configuredLogFiles.TryGetValue(name, out logFile))
				{
					Fail(ErrUnknownChannel, "The config file has no logchannel " + name + ".");
					return null;
				}
				try
				{
					Directory.CreateDirectory(Path.GetDirectoryName(logFile));
					new FileStream(logFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite).Dispose();
				}
				catch (Exception ex)
				{
					Fail(ErrLogFile, "Cannot open the logfile " + logFile + ": " + ex.Message);
					return null;
				}
				channel = new ITOutputLogChannel(name, logFile);
				openChannels.Add(name, channel);
				return channel;
			}
		}

		public static bool CloseLogChannel(string name)
		{
			lock (sync)
			{
				if (!openChannels.Remove(name))
				{
					return Fail(ErrChannelNotOpen, "The logchannel " + name + " is not open.");
				}
				return true;
			}
		}

		// The open channel of that name, else null
		public static ITOutputLogChannel get_LogChannel(string name)
		{
			lock (sync)
			{
				ITOutputLogChannel channel;
				openChannels.TryGetValue(name, out channel);
				return channel;
			}
		}

		// Writes one message; to a closed channel it is thrown away
		public static bool QuickLog(string module, string testCase, string text, ITLogLevel level, string channelName)
		{
			return Write(DateTime.Now, level, module, testCase, text, channelName);
		}

		// Hands the file to the desktop's program for it
		public static bool RunApplication(string file)
		{
			try
			{
				Process.Start(new ProcessStartInfo("xdg-open", "\"" + file + "\"") { UseShellExecute = false }).Dispose();
				return true;
			}
			catch (Win32Exception ex)
			{
				return Fail(ErrRunApplication, "Cannot start xdg-open for " + file + ": " + ex.Message);
			}
		}

		// Appends one record to the channel's logfile: time, level, module, test case and text.
		internal static bool Write(DateTime time, ITLogLevel level, string module, string testCase, string text, string channelName)
		{
			lock (sync)
			{
				if (configuredLogFiles == null)
				{
					return Fail(ErrNotInitialized, "ITLogLib is not initialized.");
				}
				ITOutputLogChannel channel;
				if (!openChannels.TryGetValue(channelName, out channel))
				{
					return true;
				}
				byte[] record = Encoding.UTF8.GetBytes(time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
					+ " | " + level + " | " + module + " | " + testCase + " | " + text + "\r\n");
				try
				{
					using (FileStream stream = new FileStream(channel.CurrentLogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
					{
						if (stream.Length + record.Length > UnlicensedLogFileSizeLimit)
						{
							return Fail(ErrUnlicensedSizeLimit, "Unlicensed: the logfile " + channel.CurrentLogFile + " has reached its limit of " + UnlicensedLogFileSizeLimit + " bytes.");
						}
						stream.Write(record, 0, record.Length);
					}
				}
				catch (Exception ex)
				{
					return Fail(ErrLogFile, "Cannot write the logfile " + channel.CurrentLogFile + ": " + ex.Message);
				}
				return true;
			}
		}

		internal static bool Fail(int code, string description)
		{
			lock (sync)
			{
				lastErrorCode = code;
				lastErrorDescription = description;
				return false;
			}
		}

		// Paths in the config file and its name may use \ or /
		private static string ToLocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
		}
	}
}
