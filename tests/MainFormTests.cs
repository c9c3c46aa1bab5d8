/*
 * Drives the demo window end to end: each test builds a temporary tree with the config file at its
 * root, runs the window on a separate STA thread with its own message loop, clicks buttons from
 * the Shown handler, and checks text boxes, the dialogs that opened and the logfiles the library
 * wrote. A timer on the window's thread closes and records dialogs while a click is still blocked
 * inside them. The library's state is static, so Dispose deinitializes it and restores the working
 * directory and PATH before the next test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using iTechSoftware.ITLogLib2;
using LoggingDemoCSharp;
using Xunit;

namespace LoggingDemoCSharp.Tests
{
	/// <summary>
	/// Each test starts the window as Main does, from a working directory two levels below the
	/// shipped config file, clicks its buttons and reads the logfiles it writes.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// A fresh random directory per test instance, so logfiles from one test never leak into
		/// another's assertions.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly string previousDirectory = Environment.CurrentDirectory;
		private readonly string previousPath = Environment.GetEnvironmentVariable("PATH");
		// Caption and text of every dialog that opened, in order; the tests' timer closed them
		private readonly List<string> dialogs = new List<string>();

		public MainFormTests()
		{
			// The working directory is root/bin/Debug, so the config file copied to root sits two
			// levels above it and logfiles appear in root.
			Directory.CreateDirectory(Path.Combine(root, "bin", "Debug"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogCfgFile.icf"), ConfigFile);
			Environment.CurrentDirectory = Path.Combine(root, "bin", "Debug");
		}

		public void Dispose()
		{
			// Runs even when a test left the library initialized; the next test otherwise starts
			// with it already open.
			ITLogLib.Deinitialize();
			Environment.CurrentDirectory = previousDirectory;
			Environment.SetEnvironmentVariable("PATH", previousPath);
			// Recursive delete; it runs after the library is deinitialized.
			Directory.Delete(root, true);
		}

		private string ConfigFile
		{
			get { return Path.Combine(root, "LogCfgFile.icf"); }
		}

		private string LogFile(string channel)
		{
			return Path.Combine(root, channel + ".log");
		}

		// The texts of the messages in a channel's logfile, in order
		private List<string> Texts(string channel)
		{
			// A channel that never wrote yields an empty list, so Assert.Empty works whether or
			// not the file exists.
			if (!File.Exists(LogFile(channel)))
			{
				return new List<string>();
			}
			// Each entry is a timestamp line followed by lazily matched text up to the first CRLF
			// that is followed by another timestamp or the end of the file; Singleline lets the
			// text itself span lines, as the parameter messages do.
			return Regex.Matches(File.ReadAllText(LogFile(channel)),
				@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} \| Info \| LoggingDemo \| Test \| (.*?)\r\n(?=\d{4}-\d\d-\d\d |\z)",
				RegexOptions.Multiline | RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
		}

		private static List<string> Numbers(int count)
		{
			// Numbers(3) gives "0", "1", "2", the texts the demo buttons log.
			return Enumerable.Range(0, count).Select(i => i.ToString()).ToList();
		}

		// Runs the window on its own thread as Main does, calls body once it is shown, then
		// closes it unless body ended the program. A timer closes every dialog that opens
		// meanwhile, with its accept button where it has one, and keeps its caption and text.
		private void Run(Action<MainForm> body)
		{
			Exception failure = null;
			// WinForms needs an STA thread running Application.Run; body runs from Shown, so every
			// PerformClick is synchronous on the window's own thread.
			Thread thread = new Thread(() =>
			{
				MainForm form = new MainForm();
				System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
				// Ticks every 50 ms on the window's thread, and a message box's modal loop keeps
				// them coming, so a dialog opened by a click is closed and recorded before
				// PerformClick returns.
				closer.Interval = 50;
				closer.Tick += (sender, e) => CloseDialogs(form);
				closer.Start();
				form.Shown += (sender, e) =>
				{
					try
					{
						body(form);
					}
					catch (Exception ex)
					{
						// Assertion failures are caught here because an exception escaping the
						// Shown handler would end up in the message loop rather than in the test.
						failure = ex;
					}
					// Exit, Escape and write-out-and-exit dispose the form themselves, and Close
					// on a disposed form would throw.
					if (!form.IsDisposed)
					{
						form.Close();
					}
				};
				Application.Run(form);
				closer.Dispose();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// Join waits up to 60 s; after it, reading failure sees the value written on the other
			// thread.
			Assert.True(thread.Join(60000), "the window did not close");
			if (failure != null)
			{
				// Rethrows with the original stack trace, so xUnit reports the failing assertion
				// inside body.
				ExceptionDispatchInfo.Capture(failure).Throw();
			}
		}

		private void CloseDialogs(MainForm form)
		{
			// The snapshot is needed because closing a dialog changes Application.OpenForms during
			// the loop; hidden forms are skipped.
			foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
			{
				// The text is read from a private field named msgbox_text where the dialog type
				// has one; otherwise only the caption is kept, as in "About: ".
				FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				dialogs.Add(dialog.Text + ": " + (text == null ? "" : text.GetValue(dialog)));
				if (dialog.AcceptButton != null)
				{
					// Clicking the accept button gives the dialog its OK result rather than the
					// Cancel that Close would.
					dialog.AcceptButton.PerformClick();
				}
				else
				{
					dialog.Close();
				}
			}
		}

		// Puts a viewer named xdg-open first on PATH that notes each file it is handed
		private string FakeViewer()
		{
			string bin = Path.Combine(root, "viewer");
			string opened = Path.Combine(root, "opened.txt");
			Directory.CreateDirectory(bin);
			// The script appends its first argument to opened.txt, one path per line.
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + opened + "'\n");
			Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
			// The ':' separator is the Unix PATH form; Dispose puts back the old value.
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
			return opened;
		}

		private static string[] WaitForLines(string file, int count)
		{
			// The viewer runs as a separate process, so this polls up to 100 times at 100 ms,
			// about 10 s, and returns whatever lines exist, letting the assertion show a
			// shortfall.
			for (int i = 0; i < 100 && (!File.Exists(file) || File.ReadAllLines(file).Length < count); i++)
			{
				Thread.Sleep(100);
			}
			return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
		}

		[Fact]
		public void Start_ShowsNotInitializedAndChannelClosed()
		{
			Run(form =>
			{
				Assert.Equal("not initialized", form.textboxInitStatus.Text);
				Assert.Equal("closed", form.textboxCurLogchannelStatus.Text);
				Assert.Equal("StdLog", form.comboboxSelectCurLogchannel.Text);
			});
			Assert.Empty(dialogs);
		}

		[Fact]
		public void Init_OpensStdLog_AndWithoutConfigFileShowsTheError()
		{
			// Without the config file Initialize fails; the dialog entry is caption, ": ", then
			// text.
			File.Move(ConfigFile, ConfigFile + ".away");
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				Assert.Equal("not initialized", form.textboxInitStatus.Text);
				Assert.StartsWith("Method Initialize returned error code.: Code: ", Assert.Single(dialogs));

				File.Move(ConfigFile + ".away", ConfigFile);
				form.btnInitITLogLib.PerformClick();
				Assert.Equal("initialized", form.textboxInitStatus.Text);
				Assert.Equal("open", form.textboxCurLogchannelStatus.Text);
				// A successful init adds no dialog, so the count stays at the earlier error.
				Assert.Single(dialogs);
			});
			Assert.True(File.Exists(LogFile("StdLog")));
		}

		[Fact]
		public void Deinit_ClosesEverything_AndAgainShowsTheError()
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.btnDeinitITLogLib.PerformClick();
				Assert.Equal("not initialized", form.textboxInitStatus.Text);
				Assert.Equal("closed", form.textboxCurLogchannelStatus.Text);
				Assert.Empty(dialogs);

				form.btnDeinitITLogLib.PerformClick();
				Assert.StartsWith("Method Deinitialize returned error code.: Code: ", Assert.Single(dialogs));
			});
		}

		[Fact]
		public void SecondChannel_OpensAndCloses_AndClosingAgainShowsTheError()
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				// Index 1 is the channel that writes LogChannel2.log.
				form.comboboxSelectCurLogchannel.SelectedIndex = 1;
				Assert.Equal("closed", form.textboxCurLogchannelStatus.Text);
				form.buttonOpenCurLogChannel.PerformClick();
				Assert.Equal("open", form.textboxCurLogchannelStatus.Text);
				form.buttonCloseCurLogChannel.PerformClick();
				Assert.Equal("closed", form.textboxCurLogchannelStatus.Text);
				Assert.Empty(dialogs);

				form.buttonCloseCurLogChannel.PerformClick();
				Assert.StartsWith("Method CloseLogChannel returned error code.: Code: ", Assert.Single(dialogs));
			});
			Assert.True(File.Exists(LogFile("LogChannel2")));
		}

		[Fact]
		public void StaticQuickLog_WritesTenMessages_ThrowsAwayOnClosedChannel_AndNeedsInit()
		{
			Run(form =>
			{
				form.btnLogUsingITLogLibQuickLog.PerformClick();
				// The empty caption before the colon is part of the expected entry.
				Assert.Equal(new[] { ": ITLogLib is not initialized!" }, dialogs);

				form.btnInitITLogLib.PerformClick();
				form.btnLogUsingITLogLibQuickLog.PerformClick();
				Assert.Equal(Numbers(10), Texts("StdLog"));

				form.comboboxSelectCurLogchannel.SelectedIndex = 1;
				form.btnLogUsingITLogLibQuickLog.PerformClick();
				Assert.Equal("Note: The selected logchannel is not open. So ITLogLib will throw our output away silently.", dialogs[1]);
				// The dialog warns but the click still logs; nothing reaches the closed channel's
				// file.
				Assert.Empty(Texts("LogChannel2"));
			});
		}

		[Fact]
		public void ChannelQuickLog_WritesTenMessages_AndStopsOnClosedChannel()
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.comboboxSelectCurLogchannel.SelectedIndex = 1;
				form.buttonOpenCurLogChannel.PerformClick();
				form.btnLogUsingITOutputLogChannelQuickLog.PerformClick();
				Assert.Equal(Numbers(10), Texts("LogChannel2"));
				Assert.Empty(Texts("StdLog"));

				form.buttonCloseCurLogChannel.PerformClick();
				form.btnLogUsingITOutputLogChannelQuickLog.PerformClick();
				Assert.Equal(new[] { "Note: The selected logchannel is not open." }, dialogs);
			});
		}

		[Fact]
		public void CreateLogMsgCreateAndParameterizedConstructor_EachWriteTenMessages()
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				Button[] buttons = { form.btnLogUsingITOutputLogChannelCreateLogMsg, form.btnLogUsingITLogMsgDirectlyWithCreate, form.btnLogUsingITLogMsgDirectlyWithParamCtor };
				for (int i = 0; i < buttons.Length; i++)
				{
					buttons[i].PerformClick();
					// Skip(10 * i) must leave exactly the ten entries of the latest click; for i =
					// 2 entries 20 to 29 must read "0" to "9".
					Assert.Equal(Numbers(10), Texts("StdLog").Skip(10 * i));
				}
			});
		}

		[Fact]
		public void LogWithParams_ShowsEachParameterAsItsFlagsSay()
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.btnLogWithParams.PerformClick();
			});
			// The logfile is read after the window closed, since closing deinitializes the
			// library.
			Assert.Empty(dialogs);
			Assert.Equal(Numbers(10).Select(i => i + "\r\n\r\nParam_vN\r\nvalue shown\r\nParam_VN=all shown"), Texts("StdLog"));
		}

		[Fact]
		public void ForgottenSend_MessagesArriveWhenGarbageIsCollected()
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.chkboxForgetToCallSend.Checked = true;
				form.btnLogUsingITLogMsgDirectlyWithParamCtor.PerformClick();
				form.btnCollectGarbage.PerformClick();
				// Finalizers run on their own thread; waiting here makes their sends finish before
				// the file is read.
				GC.WaitForPendingFinalizers();
				// The finalizers send them all, in no fixed order
				Assert.Equal(Numbers(10), Texts("StdLog").OrderBy(text => text));
			});
		}

		[Fact]
		public void FileNames_AreShown_AndViewAndEditHandTheFilesToTheViewer()
		{
			string opened = FakeViewer();
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.btnShowNameOfCurrentLogfile.PerformClick();
				form.btnShowLogfileInITLogBook.PerformClick();
				form.btnShowNameOfCfgFile.PerformClick();
				form.btnEditCfgFile.PerformClick();
			});
			// Only the two show-name buttons open dialogs; view and edit go straight to the
			// viewer.
			Assert.Equal(new[] { "Success: Current LogFile: " + LogFile("StdLog"), "Config file: " + ConfigFile }, dialogs);
			// The viewer's two launches can finish in either order, so the lines are sorted before
			// comparing.
			Assert.Equal(new[] { ConfigFile, LogFile("StdLog") }, WaitForLines(opened, 2).OrderBy(file => file));
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		public void WriteOutAndExit_WritesEveryMessageDeinitializesAndEnds(int mode)
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.comboboxWriteoutAndExitTestMode.SelectedIndex = mode;
				form.btnTestWriteoutAndExit.PerformClick();
				// The click itself ends the program, so Run must not close the form again.
				Assert.True(form.IsDisposed);
			});
			Assert.False(ITLogLib.IsInitialized);
			// One hundred numbered messages and the final one must all be in the file whichever
			// mode was chosen.
			Assert.Equal(Numbers(100).Concat(new[] { "Last message before deinitialization and exit." }), Texts("StdLog"));
		}

		[Fact]
		public void ExitAndClosingTheWindow_DeinitializeTheLibrary()
		{
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.mnuFileExit.PerformClick();
				Assert.True(form.IsDisposed);
				Assert.False(ITLogLib.IsInitialized);
			});
			// A second Run on a new thread checks that the library can be initialized again after
			// the exit path deinitialized it.
			Run(form =>
			{
				form.btnInitITLogLib.PerformClick();
				form.Close();
				Assert.False(ITLogLib.IsInitialized);
			});
			Assert.Empty(dialogs);
		}

		[Fact]
		public void Escape_EndsTheProgram_ButShiftEscapeDoesNot()
		{
			Run(form =>
			{
				form.btnInitITLogLib.Focus();
				// WndProc is protected, so reflection is the way to feed a raw key message to the
				// focused button.
				MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
				const int WM_KEYUP = 0x0101;

				// With Shift combined into the key code the window must stay open; plain Escape
				// below must end it.
				wndProc.Invoke(form.btnInitITLogLib, new object[] { Message.Create(form.btnInitITLogLib.Handle, WM_KEYUP, (IntPtr)(int)(Keys.Escape | Keys.Shift), IntPtr.Zero) });
				Assert.False(form.IsDisposed);

				wndProc.Invoke(form.btnInitITLogLib, new object[] { Message.Create(form.btnInitITLogLib.Handle, WM_KEYUP, (IntPtr)(int)Keys.Escape, IntPtr.Zero) });
				Assert.True(form.IsDisposed);
			});
		}

		[Fact]
		public void HelpAbout_OpensTheDialog_AndOkClosesIt()
		{
			Run(form =>
			{
				form.mnuHelpAbout.PerformClick();
				Assert.Equal(new[] { "About: " }, dialogs);
				// The OK click must have closed the About box, leaving only the main window
				// visible.
				Assert.Equal(new[] { form }, Application.OpenForms.Cast<Form>().Where(f => f.Visible));
			});
		}
	}
}
