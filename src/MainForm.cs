using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LoggingDemoCSharp
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		// Constants for naming our log context (makes only a difference if using syslog or windows eventlog, or any other plugin, that needs a log context name)
		private const string LogAppName ="LoggingDemoCSharp";
		// Relative path to the config file (seen from the current working directory)
		private const string LogCfgFile = @"..\..\LogCfgFile.icf";
		// License key. If we have not a legal license key, we still can use ITLogLib. But then there are some limitations (for example file size of the logfile will be restricted)
		private const string LogLicenseKey = ""; // Empty parameter or Empty string means: No License key available yet.
		// Name of the main test module
		private const string TestModule = "LoggingDemo";
		// Name of the main test case
		private const string TestCase = "Test";
		// To ensure, that all logmessages that are pending for sending by GC are finalized, wait this period of time.
		private const int WAIT_PERIOD_FOR_LOGMSG_FINALIZATION_IN_MS = 500;
		// One single crlf -- Needed for preserving the line break in a demo logmessage.
		private const string CrLf = "\r\n"; // Note: For creating a new line in logmsgs, CrLf is recommended over Environment.NewLine. Because on sending between our components only CrLf is preserved as Line break, Environment.NewLine is replaced by CrLf. As a result, when you receive this logmsg in a LogPackageViewer -- even if it resides on another computer -- you will see the logmsg as a logmsg with lines (with CrLf).If you use Environment.NewLine, you will receive a logmsg 'as is' and line breaks within logmessage only visible in NotePad or other editors.

		internal System.Windows.Forms.GroupBox GroupBox8;
		internal System.Windows.Forms.ComboBox comboboxSelectCurLogchannel;
		internal System.Windows.Forms.MenuItem mnuHelpAbout;
		internal System.Windows.Forms.MenuItem mnuFileExit;
		internal System.Windows.Forms.GroupBox GroupBox5;
		internal System.Windows.Forms.Button btnShowLogfileInITLogBook;
		internal System.Windows.Forms.Button btnShowNameOfCurrentLogfile;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.GroupBox GroupBox9;
		internal System.Windows.Forms.CheckBox chkboxForgetToCallSend;
		internal System.Windows.Forms.Button btnCollectGarbage;
		internal System.Windows.Forms.GroupBox GroupBox4;
		internal System.Windows.Forms.Button btnLogWithParams;
		internal System.Windows.Forms.Label Label2;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.Label Label9;
		internal System.Windows.Forms.Label Label8;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.Button btnLogUsingITLogMsgDirectlyWithParamCtor;
		internal System.Windows.Forms.Button btnLogUsingITOutputLogChannelCreateLogMsg;
		internal System.Windows.Forms.Button btnLogUsingITLogMsgDirectlyWithCreate;
		internal System.Windows.Forms.Button btnLogUsingITOutputLogChannelQuickLog;
		internal System.Windows.Forms.Label Label1;
		internal System.Windows.Forms.Button btnLogUsingITLogLibQuickLog;
		internal System.Windows.Forms.MenuItem mnuFile;
		internal System.Windows.Forms.GroupBox GroupBox10;
		internal System.Windows.Forms.Button buttonCloseCurLogChannel;
		internal System.Windows.Forms.TextBox textboxCurLogchannelStatus;
		internal System.Windows.Forms.Label Label6;
		internal System.Windows.Forms.Button buttonOpenCurLogChannel;
		internal System.Windows.Forms.MenuItem mnuHelp;
		internal System.Windows.Forms.GroupBox GroupBox7;
		internal System.Windows.Forms.Button btnEditCfgFile;
		internal System.Windows.Forms.Button btnShowNameOfCfgFile;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Label Label5;
		internal System.Windows.Forms.TextBox textboxInitStatus;
		internal System.Windows.Forms.Label Label4;
		internal System.Windows.Forms.Button btnDeinitITLogLib;
		internal System.Windows.Forms.Button btnInitITLogLib;
		internal System.Windows.Forms.MainMenu MainMenu1;
		internal System.Windows.Forms.GroupBox GroupBox6;
		internal System.Windows.Forms.ComboBox comboboxWriteoutAndExitTestMode;
		internal System.Windows.Forms.Button btnTestWriteoutAndExit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
			
		// base class constructor; first thing after InitializeComponent(), my code follows
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// This runs before any channel is selected, so the status query uses an empty channel
			// name.
			UpdateInitStatus();
			// The combo boxes must already hold items, or index 0 throws. Setting SelectedIndex
			// raises SelectedIndexChanged, which refreshes the channel status once a channel name
			// is selected.
			comboboxSelectCurLogchannel.SelectedIndex = 0;
			comboboxWriteoutAndExitTestMode.SelectedIndex =0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GroupBox8 = new System.Windows.Forms.GroupBox();
			this.comboboxSelectCurLogchannel = new System.Windows.Forms.ComboBox();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.GroupBox5 = new System.Windows.Forms.GroupBox();
			this.btnShowLogfileInITLogBook = new System.Windows.Forms.Button();
			this.btnShowNameOfCurrentLogfile = new System.Windows.Forms.Button();
			this.Label3 = new System.Windows.Forms.Label();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.GroupBox9 = new System.Windows.Forms.GroupBox();
			this.chkboxForgetToCallSend = new System.Windows.Forms.CheckBox();
			this.btnCollectGarbage = new System.Windows.Forms.Button();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.btnLogWithParams = new System.Windows.Forms.Button();
			this.Label2 = new System.Windows.Forms.Label();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.Label8 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.btnLogUsingITLogMsgDirectlyWithParamCtor = new System.Windows.Forms.Button();
			this.btnLogUsingITOutputLogChannelCreateLogMsg = new System.Windows.Forms.Button();
			this.btnLogUsingITLogMsgDirectlyWithCreate = new System.Windows.Forms.Button();
			this.btnLogUsingITOutputLogChannelQuickLog = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.btnLogUsingITLogLibQuickLog = new System.Windows.Forms.Button();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.GroupBox10 = new System.Windows.Forms.GroupBox();
			this.buttonCloseCurLogChannel = new System.Windows.Forms.Button();
			this.textboxCurLogchannelStatus = new System.Windows.Forms.TextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.buttonOpenCurLogChannel = new System.Windows.Forms.Button();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.GroupBox7 = new System.Windows.Forms.GroupBox();
			this.btnEditCfgFile = new System.Windows.Forms.Button();
			this.btnShowNameOfCfgFile = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.textboxInitStatus = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.btnDeinitITLogLib = new System.Windows.Forms.Button();
			this.btnInitITLogLib = new System.Windows.Forms.Button();
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.GroupBox6 = new System.Windows.Forms.GroupBox();
			this.comboboxWriteoutAndExitTestMode = new System.Windows.Forms.ComboBox();
			this.btnTestWriteoutAndExit = new System.Windows.Forms.Button();
			this.GroupBox8.SuspendLayout();
			this.GroupBox5.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox9.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.GroupBox10.SuspendLayout();
			this.GroupBox7.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.GroupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBox8
			// 
			this.GroupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.comboboxSelectCurLogchannel});
			this.GroupBox8.Location = new System.Drawing.Point(0, 88);
			this.GroupBox8.Name = "GroupBox8";
			this.GroupBox8.Size = new System.Drawing.Size(200, 48);
			this.GroupBox8.TabIndex = 8;
			this.GroupBox8.TabStop = false;
			this.GroupBox8.Text = "Select current logchannel (of demo)";
			// 
			// comboboxSelectCurLogchannel
			// 
			this.comboboxSelectCurLogchannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboboxSelectCurLogchannel.Items.AddRange(new object[] {
																			 "StdLog",
																			 "LogChannel2"});
			this.comboboxSelectCurLogchannel.Location = new System.Drawing.Point(8, 16);
			this.comboboxSelectCurLogchannel.Name = "comboboxSelectCurLogchannel";
			this.comboboxSelectCurLogchannel.Size = new System.Drawing.Size(184, 21);
			this.comboboxSelectCurLogchannel.TabIndex = 0;
			this.comboboxSelectCurLogchannel.SelectedIndexChanged += new System.EventHandler(this.comboboxSelectCurLogchannel_SelectedIndexChanged);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Index = 0;
			this.mnuHelpAbout.Text = "&About";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Index = 0;
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// GroupBox5
			// 
			this.GroupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnShowLogfileInITLogBook,
																					this.btnShowNameOfCurrentLogfile,
																					this.Label3});
			this.GroupBox5.Location = new System.Drawing.Point(0, 464);
			this.GroupBox5.Name = "GroupBox5";
			this.GroupBox5.Size = new System.Drawing.Size(576, 88);
			this.GroupBox5.TabIndex = 11;
			this.GroupBox5.TabStop = false;
			this.GroupBox5.Text = "Current logfile of currently selected logchannel";
			// 
			// btnShowLogfileInITLogBook
			// 
			this.btnShowLogfileInITLogBook.Location = new System.Drawing.Point(192, 48);
			this.btnShowLogfileInITLogBook.Name = "btnShowLogfileInITLogBook";
			this.btnShowLogfileInITLogBook.Size = new System.Drawing.Size(160, 32);
			this.btnShowLogfileInITLogBook.TabIndex = 3;
			this.btnShowLogfileInITLogBook.Text = "&View";
			this.btnShowLogfileInITLogBook.Click += new System.EventHandler(this.btnShowLogfileInITLogBook_Click);
			// 
			// btnShowNameOfCurrentLogfile
			// 
			this.btnShowNameOfCurrentLogfile.Location = new System.Drawing.Point(8, 48);
			this.btnShowNameOfCurrentLogfile.Name = "btnShowNameOfCurrentLogfile";
			this.btnShowNameOfCurrentLogfile.Size = new System.Drawing.Size(160, 32);
			this.btnShowNameOfCurrentLogfile.TabIndex = 1;
			this.btnShowNameOfCurrentLogfile.Text = "Show &name";
			this.btnShowNameOfCurrentLogfile.Click += new System.EventHandler(this.btnShowNameOfCurrentLogfile_Click);
			// 
			// Label3
			// 
			this.Label3.Location = new System.Drawing.Point(8, 16);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(560, 32);
			this.Label3.TabIndex = 0;
			this.Label3.Text = "Open the logfile in ITLogBook and play further producing some logmessages. You will see them almost immediately in ITLogBook.";
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.GroupBox9,
																					this.GroupBox4,
																					this.GroupBox3});
			this.GroupBox2.Location = new System.Drawing.Point(0, 136);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(576, 328);
			this.GroupBox2.TabIndex = 10;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Generating output to the current logchannel";
			// 
			// GroupBox9
			// 
			this.GroupBox9.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkboxForgetToCallSend,
																					this.btnCollectGarbage});
			this.GroupBox9.Location = new System.Drawing.Point(320, 136);
			this.GroupBox9.Name = "GroupBox9";
			this.GroupBox9.Size = new System.Drawing.Size(248, 136);
			this.GroupBox9.TabIndex = 2;
			this.GroupBox9.TabStop = false;
			this.GroupBox9.Text = ".NET specific tests";
			// 
			// chkboxForgetToCallSend
			// 
			this.chkboxForgetToCallSend.Location = new System.Drawing.Point(8, 16);
			this.chkboxForgetToCallSend.Name = "chkboxForgetToCallSend";
			this.chkboxForgetToCallSend.Size = new System.Drawing.Size(224, 56);
			this.chkboxForgetToCallSend.TabIndex = 0;
			this.chkboxForgetToCallSend.Text = "In the test cases using ITLogMsg objects, deliberately forget to call ITLogMsg.Send(). Note that this will NOT send the logmessages in time!";
			// 
			// btnCollectGarbage
			// 
			this.btnCollectGarbage.Location = new System.Drawing.Point(8, 80);
			this.btnCollectGarbage.Name = "btnCollectGarbage";
			this.btnCollectGarbage.Size = new System.Drawing.Size(208, 48);
			this.btnCollectGarbage.TabIndex = 1;
			this.btnCollectGarbage.Text = "Collect &Garbage (in .NET runtime) (This will send pending logmessages to ITLogLib.)";
			this.btnCollectGarbage.Click += new System.EventHandler(this.btnCollectGarbage_Click);
			// 
			// GroupBox4
			// 
			this.GroupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnLogWithParams,
																					this.Label2});
			this.GroupBox4.Location = new System.Drawing.Point(320, 16);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(248, 120);
			this.GroupBox4.TabIndex = 1;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "Output of some logmessages with parameters";
			// 
			// btnLogWithParams
			// 
			this.btnLogWithParams.Location = new System.Drawing.Point(8, 88);
			this.btnLogWithParams.Name = "btnLogWithParams";
			this.btnLogWithParams.Size = new System.Drawing.Size(232, 23);
			this.btnLogWithParams.TabIndex = 1;
			this.btnLogWithParams.Text = "Log with &params";
			this.btnLogWithParams.Click += new System.EventHandler(this.btnLogWithParams_Click);
			// 
			// Label2
			// 
			this.Label2.Location = new System.Drawing.Point(8, 16);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(230, 72);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "To create a logmessage with parameters you need a real ITLogMsg object. Here we create it with New. The other variant to create it using the logchannel was shown in the previous topic.";
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.Label9,
																					this.Label8,
																					this.Label7,
																					this.btnLogUsingITLogMsgDirectlyWithParamCtor,
																					this.btnLogUsingITOutputLogChannelCreateLogMsg,
																					this.btnLogUsingITLogMsgDirectlyWithCreate,
																					this.btnLogUsingITOutputLogChannelQuickLog,
																					this.Label1,
																					this.btnLogUsingITLogLibQuickLog});
			this.GroupBox3.Location = new System.Drawing.Point(8, 16);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(304, 304);
			this.GroupBox3.TabIndex = 0;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Output of some logmessages";
			// 
			// Label9
			// 
			this.Label9.Location = new System.Drawing.Point(8, 88);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(288, 16);
			this.Label9.TabIndex = 1;
			this.Label9.Text = "Log using class \"ITLogLib\" (has only \"Shared\"-methods):";
			// 
			// Label8
			// 
			this.Label8.Location = new System.Drawing.Point(8, 144);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(272, 16);
			this.Label8.TabIndex = 3;
			this.Label8.Text = "Log using class \"ITOutputLogChannel\" (primarily):";
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(8, 200);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(192, 16);
			this.Label7.TabIndex = 6;
			this.Label7.Text = "Log using class \"ITLogMsg\" only:";
			// 
			// btnLogUsingITLogMsgDirectlyWithParamCtor
			// 
			this.btnLogUsingITLogMsgDirectlyWithParamCtor.Location = new System.Drawing.Point(152, 264);
			this.btnLogUsingITLogMsgDirectlyWithParamCtor.Name = "btnLogUsingITLogMsgDirectlyWithParamCtor";
			this.btnLogUsingITLogMsgDirectlyWithParamCtor.Size = new System.Drawing.Size(128, 32);
			this.btnLogUsingITLogMsgDirectlyWithParamCtor.TabIndex = 8;
			this.btnLogUsingITLogMsgDirectlyWithParamCtor.Text = "Parameterized constructor";
			this.btnLogUsingITLogMsgDirectlyWithParamCtor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLogUsingITLogMsgDirectlyWithParamCtor.Click += new System.EventHandler(this.btnLogUsingITLogMsgDirectlyWithParamCtor_Click);
			// 
			// btnLogUsingITOutputLogChannelCreateLogMsg
			// 
			this.btnLogUsingITOutputLogChannelCreateLogMsg.Location = new System.Drawing.Point(152, 160);
			this.btnLogUsingITOutputLogChannelCreateLogMsg.Name = "btnLogUsingITOutputLogChannelCreateLogMsg";
			this.btnLogUsingITOutputLogChannelCreateLogMsg.Size = new System.Drawing.Size(128, 32);
			this.btnLogUsingITOutputLogChannelCreateLogMsg.TabIndex = 5;
			this.btnLogUsingITOutputLogChannelCreateLogMsg.Text = "\"CreateLogMsg\"";
			this.btnLogUsingITOutputLogChannelCreateLogMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLogUsingITOutputLogChannelCreateLogMsg.Click += new System.EventHandler(this.btnLogUsingITOutputLogChannelCreateLogMsg_Click);
			// 
			// btnLogUsingITLogMsgDirectlyWithCreate
			// 
			this.btnLogUsingITLogMsgDirectlyWithCreate.Location = new System.Drawing.Point(152, 224);
			this.btnLogUsingITLogMsgDirectlyWithCreate.Name = "btnLogUsingITLogMsgDirectlyWithCreate";
			this.btnLogUsingITLogMsgDirectlyWithCreate.Size = new System.Drawing.Size(128, 32);
			this.btnLogUsingITLogMsgDirectlyWithCreate.TabIndex = 7;
			this.btnLogUsingITLogMsgDirectlyWithCreate.Text = "\"Create\"";
			this.btnLogUsingITLogMsgDirectlyWithCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLogUsingITLogMsgDirectlyWithCreate.Click += new System.EventHandler(this.btnLogUsingITLogMsgDirectlyWithCreate_Click);
			// 
			// btnLogUsingITOutputLogChannelQuickLog
			// 
			this.btnLogUsingITOutputLogChannelQuickLog.Location = new System.Drawing.Point(16, 160);
			this.btnLogUsingITOutputLogChannelQuickLog.Name = "btnLogUsingITOutputLogChannelQuickLog";
			this.btnLogUsingITOutputLogChannelQuickLog.Size = new System.Drawing.Size(128, 32);
			this.btnLogUsingITOutputLogChannelQuickLog.TabIndex = 4;
			this.btnLogUsingITOutputLogChannelQuickLog.Text = "\"QuickLog\"";
			this.btnLogUsingITOutputLogChannelQuickLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnLogUsingITOutputLogChannelQuickLog.Click += new System.EventHandler(this.btnLogUsingITOutputLogChannelQuickLog_Click);
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(8, 24);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(280, 56);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "All of the following functions create 10 logmessages in a loop, showing different variants for output. Take a look in the Designer at the source code \"behind the buttons\", to see how the different variants work.";
			// 
			// btnLogUsingITLogLibQuickLog
			// 
			this.btnLogUsingITLogLibQuickLog.Location = new System.Drawing.Point(16, 104);
			this.btnLogUsingITLogLibQuickLog.Name = "btnLogUsingITLogLibQuickLog";
			this.btnLogUsingITLogLibQuickLog.Size = new System.Drawing.Size(128, 32);
			this.btnLogUsingITLogLibQuickLog.TabIndex = 2;
			this.btnLogUsingITLogLibQuickLog.Text = "\"&QuickLog\"  (static)";
			this.btnLogUsingITLogLibQuickLog.Click += new System.EventHandler(this.btnLogUsingITLogLibQuickLog_Click);
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuFileExit});
			this.mnuFile.Text = "&File";
			// 
			// GroupBox10
			// 
			this.GroupBox10.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.buttonCloseCurLogChannel,
																					 this.textboxCurLogchannelStatus,
																					 this.Label6,
																					 this.buttonOpenCurLogChannel});
			this.GroupBox10.Location = new System.Drawing.Point(208, 88);
			this.GroupBox10.Name = "GroupBox10";
			this.GroupBox10.Size = new System.Drawing.Size(368, 48);
			this.GroupBox10.TabIndex = 9;
			this.GroupBox10.TabStop = false;
			this.GroupBox10.Text = "Open current logchannel";
			// 
			// buttonCloseCurLogChannel
			// 
			this.buttonCloseCurLogChannel.Location = new System.Drawing.Point(240, 16);
			this.buttonCloseCurLogChannel.Name = "buttonCloseCurLogChannel";
			this.buttonCloseCurLogChannel.Size = new System.Drawing.Size(72, 24);
			this.buttonCloseCurLogChannel.TabIndex = 3;
			this.buttonCloseCurLogChannel.Text = "C&lose";
			this.buttonCloseCurLogChannel.Click += new System.EventHandler(this.buttonCloseCurLogChannel_Click);
			// 
			// textboxCurLogchannelStatus
			// 
			this.textboxCurLogchannelStatus.Location = new System.Drawing.Point(56, 16);
			this.textboxCurLogchannelStatus.Name = "textboxCurLogchannelStatus";
			this.textboxCurLogchannelStatus.ReadOnly = true;
			this.textboxCurLogchannelStatus.Size = new System.Drawing.Size(80, 20);
			this.textboxCurLogchannelStatus.TabIndex = 1;
			this.textboxCurLogchannelStatus.Text = "not initialized";
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(8, 16);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(39, 13);
			this.Label6.TabIndex = 0;
			this.Label6.Text = "Status:";
			// 
			// buttonOpenCurLogChannel
			// 
			this.buttonOpenCurLogChannel.Location = new System.Drawing.Point(160, 16);
			this.buttonOpenCurLogChannel.Name = "buttonOpenCurLogChannel";
			this.buttonOpenCurLogChannel.Size = new System.Drawing.Size(72, 24);
			this.buttonOpenCurLogChannel.TabIndex = 2;
			this.buttonOpenCurLogChannel.Text = "&Open";
			this.buttonOpenCurLogChannel.Click += new System.EventHandler(this.buttonOpenCurLogChannel_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 1;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuHelpAbout});
			this.mnuHelp.Text = "&Help";
			// 
			// GroupBox7
			// 
			this.GroupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnEditCfgFile,
																					this.btnShowNameOfCfgFile});
			this.GroupBox7.Location = new System.Drawing.Point(0, 560);
			this.GroupBox7.Name = "GroupBox7";
			this.GroupBox7.Size = new System.Drawing.Size(320, 48);
			this.GroupBox7.TabIndex = 12;
			this.GroupBox7.TabStop = false;
			this.GroupBox7.Text = "Viewing the config file";
			// 
			// btnEditCfgFile
			// 
			this.btnEditCfgFile.Location = new System.Drawing.Point(160, 16);
			this.btnEditCfgFile.Name = "btnEditCfgFile";
			this.btnEditCfgFile.Size = new System.Drawing.Size(152, 24);
			this.btnEditCfgFile.TabIndex = 1;
			this.btnEditCfgFile.Text = "Edit in IT&ConfigManager";
			this.btnEditCfgFile.Click += new System.EventHandler(this.btnEditCfgFile_Click);
			// 
			// btnShowNameOfCfgFile
			// 
			this.btnShowNameOfCfgFile.Location = new System.Drawing.Point(8, 16);
			this.btnShowNameOfCfgFile.Name = "btnShowNameOfCfgFile";
			this.btnShowNameOfCfgFile.Size = new System.Drawing.Size(144, 24);
			this.btnShowNameOfCfgFile.TabIndex = 0;
			this.btnShowNameOfCfgFile.Text = "Show na&me of config file";
			this.btnShowNameOfCfgFile.Click += new System.EventHandler(this.btnShowNameOfCfgFile_Click);
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.Label5,
																					this.textboxInitStatus,
																					this.Label4,
																					this.btnDeinitITLogLib,
																					this.btnInitITLogLib});
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(576, 80);
			this.GroupBox1.TabIndex = 7;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Initialization of the logging library";
			// 
			// Label5
			// 
			this.Label5.Location = new System.Drawing.Point(272, 16);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(224, 32);
			this.Label5.TabIndex = 3;
			this.Label5.Text = "Note: On initialization, ITLogLib always also opens the standard logchannel, \"StdLog\".";
			// 
			// textboxInitStatus
			// 
			this.textboxInitStatus.Location = new System.Drawing.Point(56, 16);
			this.textboxInitStatus.Name = "textboxInitStatus";
			this.textboxInitStatus.ReadOnly = true;
			this.textboxInitStatus.Size = new System.Drawing.Size(80, 20);
			this.textboxInitStatus.TabIndex = 1;
			this.textboxInitStatus.Text = "not initialized";
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(8, 16);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(39, 13);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Status:";
			// 
			// btnDeinitITLogLib
			// 
			this.btnDeinitITLogLib.Location = new System.Drawing.Point(160, 48);
			this.btnDeinitITLogLib.Name = "btnDeinitITLogLib";
			this.btnDeinitITLogLib.Size = new System.Drawing.Size(96, 23);
			this.btnDeinitITLogLib.TabIndex = 4;
			this.btnDeinitITLogLib.Text = "&Deinit ITLogLib";
			this.btnDeinitITLogLib.Click += new System.EventHandler(this.btnDeinitITLogLib_Click);
			// 
			// btnInitITLogLib
			// 
			this.btnInitITLogLib.Location = new System.Drawing.Point(160, 16);
			this.btnInitITLogLib.Name = "btnInitITLogLib";
			this.btnInitITLogLib.Size = new System.Drawing.Size(96, 23);
			this.btnInitITLogLib.TabIndex = 2;
			this.btnInitITLogLib.Text = "&Init ITLogLib";
			this.btnInitITLogLib.Click += new System.EventHandler(this.btnInitITLogLib_Click);
			// 
			// MainMenu1
			// 
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuFile,
																					  this.mnuHelp});
			// 
			// GroupBox6
			// 
			this.GroupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.comboboxWriteoutAndExitTestMode,
																					this.btnTestWriteoutAndExit});
			this.GroupBox6.Location = new System.Drawing.Point(320, 560);
			this.GroupBox6.Name = "GroupBox6";
			this.GroupBox6.Size = new System.Drawing.Size(256, 48);
			this.GroupBox6.TabIndex = 13;
			this.GroupBox6.TabStop = false;
			this.GroupBox6.Text = "\"Write-out and exit\"-test";
			// 
			// comboboxWriteoutAndExitTestMode
			// 
			this.comboboxWriteoutAndExitTestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboboxWriteoutAndExitTestMode.Items.AddRange(new object[] {
																				 "Use QuickLog",
																				 "Use ITLogMsg"});
			this.comboboxWriteoutAndExitTestMode.Location = new System.Drawing.Point(8, 16);
			this.comboboxWriteoutAndExitTestMode.Name = "comboboxWriteoutAndExitTestMode";
			this.comboboxWriteoutAndExitTestMode.Size = new System.Drawing.Size(104, 21);
			this.comboboxWriteoutAndExitTestMode.TabIndex = 1;
			// 
			// btnTestWriteoutAndExit
			// 
			this.btnTestWriteoutAndExit.Location = new System.Drawing.Point(120, 16);
			this.btnTestWriteoutAndExit.Name = "btnTestWriteoutAndExit";
			this.btnTestWriteoutAndExit.Size = new System.Drawing.Size(128, 23);
			this.btnTestWriteoutAndExit.TabIndex = 0;
			this.btnTestWriteoutAndExit.Text = "Test &write-out and exit";
			this.btnTestWriteoutAndExit.Click += new System.EventHandler(this.btnTestWriteoutAndExit_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 611);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.GroupBox5,
																		  this.GroupBox2,
																		  this.GroupBox10,
																		  this.GroupBox7,
																		  this.GroupBox1,
																		  this.GroupBox6,
																		  this.GroupBox8});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Menu = this.MainMenu1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ITLogDemo for C#";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
			this.GroupBox8.ResumeLayout(false);
			this.GroupBox5.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox9.ResumeLayout(false);
			this.GroupBox4.ResumeLayout(false);
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox10.ResumeLayout(false);
			this.GroupBox7.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox6.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void mnuFileExit_Click(object sender, System.EventArgs e)
		// handler for File-exit menu
		{
			Application.Exit();
		}

		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
			// handler for Help-about menu
		{
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog(this);
		}

		private void MainForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		// key press handler for escape key
		{
			// Shift+Escape is deliberately ignored. Any other Escape release exits.
			if (e.KeyCode == Keys.Escape && !e.Shift) // simple escape, no shift modifier
				Application.Exit(); // quit
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		// the form is about to close 
		{
			// Pending finalized messages are pushed first, while the library can still take them.
			// The result of Deinitialize is ignored here, so closing goes ahead even when it fails
			// or the library was never initialized.
			TransferPendingLogMsgsToITLogLib();
			// sendto-end, deinitialize ITLogLib, if initialized
			iTechSoftware.ITLogLib2.ITLogLib.Deinitialize();
		}

				
		// -----------------------------------------
		// Private helper functions
		// -----------------------------------------

		private void SetTrueIfTrue(ref bool bVarToSet, bool bValueToTest)
			// Sets bVarToSet to true, if bValueToTest is True, else leaves initial value unchanged
		{
			// Only ever sets the flag to true, never back to false, so one failed call stays
			// recorded for the rest of the loop.
			if (bValueToTest)
			{
				bVarToSet = true;
			}
		}

		private bool CheckITLogLibInitializedWithMsgBoxIfNot()
			// Checks wether ITLogLib is initialized. If not, shows messagebox and returns false.
		{
			if (!iTechSoftware.ITLogLib2.ITLogLib.IsInitialized)
			{
				MessageBox.Show("ITLogLib is not initialized!");
				return false;
			}
			else
			{
				return true;
			}
		}

		private void MsgBoxForFailedMethodCall(string MethodName)
			// Shows message, when last call to ITLogLib failed
		{
			// Call this right after the failed call, so that no other ITLogLib call sits between
			// the failure and the reading of LastErrorCode.
			MessageBox.Show( "Code: " + iTechSoftware.ITLogLib2.ITLogLib.LastErrorCode  + ", Description: " + iTechSoftware.ITLogLib2.ITLogLib.LastErrorDescription, "Method " + MethodName + " returned error code.");
		}

		/// <summary>
		/// GC.Collect returns without waiting for finalizers, which run on the finalizer thread.
		/// The fixed 500 ms sleep is the only wait, so a slow finalizer can still deliver its
		/// message after this returns.
		/// </summary>
		private void TransferPendingLogMsgsToITLogLib()
			// ensure that also all logmessages that are freed but pending for transfer to ITLogLib are sent to it before further actions take effect.
		{
			// Collect garbage at .NET runtime level. This forces the finalizer of already released logmessage objects to run.
			// This transfers all the log messages to ITLogLib.
			GC.Collect();
			// This sleeping is not required for ITLogLib (because we use real synchronous calls, if Test-mode is not enabled)
			// It is only to ensure, that all logmsgs that are pending for sending by GC are finished.
			System.Threading.Thread.Sleep(WAIT_PERIOD_FOR_LOGMSG_FINALIZATION_IN_MS);
		}

		/// <summary>
		/// If the library is not initialized, this returns false whatever the argument. If the
		/// channel is closed, true shows the note and returns true, and false shows it and returns
		/// false.
		/// </summary>
		bool CheckSelectedChannelIsReadyWithMsgBoxIfNot(bool ContinueWithOutputWillBeThrownAwayMsgIfOnlyTheLogChannelIsClosed)
			// Auxiliary message checking function. Checks if ITLogLib is initialized and the selected channel open. (If channel not open, output will be thrown away silently.)
			// If all is ok, returns true, else false.
		{
			string sOutputMessage;
			
			// Do we have output to ITLogLib at all?
			if (!CheckITLogLibInitializedWithMsgBoxIfNot())
			{
				// Not at all,...
				return false;
			}


			// Is channel open?
			if (IsSelectedChannelOpen())
			{
				// We have output to a channel, that is open,...
				return true;
			}
			else
			{
				// ... or at least not open. In the latter case our output will be ipgnored.
				sOutputMessage = "The selected logchannel is not open.";
				
				// The extra sentence is added only when the caller will go on logging to a closed
				// channel.
				if (ContinueWithOutputWillBeThrownAwayMsgIfOnlyTheLogChannelIsClosed)
				{
					sOutputMessage += " So ITLogLib will throw our output away silently.";
				}
				
				MessageBox.Show(sOutputMessage, "Note");
			
				if (ContinueWithOutputWillBeThrownAwayMsgIfOnlyTheLogChannelIsClosed)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

		}

		private bool IsSelectedChannelOpen()
			// Returns, wether the selected channel is open
		{
			// A null channel counts as closed. This is also called from the constructor before
			// Initialize, so the initial "closed" status depends on a null result there.
			return (iTechSoftware.ITLogLib2.ITLogLib.get_LogChannel(SelLogChannelName) != null);
		}

		// -----------------------------------------
		// Helper functinos for this demo...
		// -----------------------------------------

		void UpdateInitStatus()
			// This helper function updates the initialized/not initialized status of the logging framework in our demo window
		{
			
			textboxInitStatus.Text = (iTechSoftware.ITLogLib2.ITLogLib.IsInitialized ? "initialized" : "not initialized");
			
			UpdateCurLogChannelStatus();
		}

		// -----------------------------------------
		// Event handlers...
		// -----------------------------------------

		private void btnInitITLogLib_Click(object sender, System.EventArgs e)
			// Initializes ITLogLib
		{
			try
			{
				// The finally block refreshes the status on success, on failure and when
				// Initialize throws.
				if (!iTechSoftware.ITLogLib2.ITLogLib.Initialize(LogAppName, LogCfgFile, LogLicenseKey))
				{
					MsgBoxForFailedMethodCall("Initialize");
					return;
				}
			}
			finally
			{
				UpdateInitStatus();
			}
		}
		
		private void btnDeinitITLogLib_Click(object sender, System.EventArgs e)
			// Deinitlializes ITLogLib
		{
			try
			{
				// Must run before Deinitialize, or messages whose finalizers have not yet run
				// would reach a library that is no longer initialized.
				TransferPendingLogMsgsToITLogLib();

				if (!iTechSoftware.ITLogLib2.ITLogLib.Deinitialize())
				{
					MsgBoxForFailedMethodCall("Deinitialize");
					return;
				}
			}
			finally
			{
				UpdateInitStatus();
			}
		}

		string SelLogChannelName
			// This helper function returns currently selected logchannel's name in our demo window
		{
			get
			{
				object selObj = comboboxSelectCurLogchannel.SelectedItem;

				if (selObj == null)
				{
					// This is normally unreachable, because the list is a DropDownList set to
					// index 0 in the constructor.
					return ""; // If the ComboBox is empty, No item would be selected.
				}
				else
				{
					return selObj.ToString();
				}
			}	
		}
		
		private void comboboxSelectCurLogchannel_SelectedIndexChanged(object sender, System.EventArgs e)
			// Eventhandler for selection of demo window's current logchannel.
		{
			UpdateCurLogChannelStatus();
		}
		
		void UpdateCurLogChannelStatus()
			// This helper function updates the opened/closed status of the currently selected logchannel in our demo window
		{
			textboxCurLogchannelStatus.Text = IsSelectedChannelOpen() ? "open" : "closed";
		}

		private void buttonOpenCurLogChannel_Click(object sender, System.EventArgs e)
			// Opens selected channel
		{
			try
			{
				// A null result means the open failed, and the reason is read from LastErrorCode.
				iTechSoftware.ITLogLib2.ITOutputLogChannel openedLogCh = iTechSoftware.ITLogLib2.ITLogLib.OpenLogChannel(SelLogChannelName);
				
				if (openedLogCh == null)
				{
					MsgBoxForFailedMethodCall("OpenLogChannel");
					return;
				}
			}
			finally
			{
				UpdateCurLogChannelStatus();
			}
		}
		
		private void buttonCloseCurLogChannel_Click(object sender, System.EventArgs e)
			// Closes selected channel
		{
			try
			{
				// Must run before CloseLogChannel, so that unsent messages for this channel reach
				// it while it is still open.
				TransferPendingLogMsgsToITLogLib();

				bool bOK = iTechSoftware.ITLogLib2.ITLogLib.CloseLogChannel(SelLogChannelName);

				if (!bOK)
				{
				
					MsgBoxForFailedMethodCall("CloseLogChannel");

					return;
				}
			}
			finally
			{
				UpdateCurLogChannelStatus();
			}
		}

		private void btnLogUsingITLogLibQuickLog_Click(object sender, System.EventArgs e)
			// Logs 10 logmessages using ITLogLib's static QuickLog method.
		{
			// Check, if ITLogLib usable and Selected channel open
			if(!CheckSelectedChannelIsReadyWithMsgBoxIfNot(true)) 			// Continue, even if channel is not open. QuickLog call will be ignored anyway by ITLogLib.
				return;

			// LOG 10 logmessages
			for (int i=0; i<=9; i++)
			{
				// i runs from 0 to 9, so the messages read "0" to "9". The first failure stops the
				// loop, and later messages are not sent.
				bool bOK =
					iTechSoftware.ITLogLib2.ITLogLib.QuickLog(TestModule, TestCase, i.ToString(), iTechSoftware.ITLogLib2.ITLogLevel.Info, SelLogChannelName);
				if (!bOK)
				{
					MsgBoxForFailedMethodCall("QuickLog");
					return;
				}
			}
		}

		private void btnLogUsingITOutputLogChannelQuickLog_Click(object sender, System.EventArgs e)
			// Logs 10 logmessages using ITLogLib's currently selected channel's QuickLog method
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(false)) // Stop, if channel is not open. QuickLog call would be ignored by ITLogLib.
				return;

			// Get currently selected logchannel object...
			iTechSoftware.ITLogLib2.ITOutputLogChannel selLogCh = iTechSoftware.ITLogLib2.ITLogLib.get_LogChannel(SelLogChannelName);
													
			// ...that should be opened now.
			if (selLogCh == null)
			{
				// This is reached only if the channel was closed between the readiness check and
				// this lookup.
				MsgBoxForFailedMethodCall("LogChannel");
				return;
			}

			// LOG 10 logmessages
			for (int i=0; i<=9; i++)
			{
				
				bool bOK = selLogCh.QuickLog(TestModule, TestCase, i.ToString());
				if (!bOK)
				{
					MsgBoxForFailedMethodCall("QuickLog");
					return;
				}
			}
		}

		private void btnLogUsingITOutputLogChannelCreateLogMsg_Click(object sender, System.EventArgs e)
			// Logs 10 logmessages using ITOutputLogChannels's CreateLogMsg method.
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(false)) // Stop, if channel is not open. CreateLogMsg call would be ignored by ITLogLib but before that set an unsused logmsg as work area.
				return;

			// Get currently selected logchannel object...
			iTechSoftware.ITLogLib2.ITOutputLogChannel selLogCh = iTechSoftware.ITLogLib2.ITLogLib.get_LogChannel(SelLogChannelName);
													
			// ...that should be opened now.
			if (selLogCh == null)
			{
				MsgBoxForFailedMethodCall("LogChannel");
				return;
			}

			// LOG 10 logmessages
			if (!chkboxForgetToCallSend.Checked)
			{
				for (int i=0; i<=9; i++)
				{
					// No Send is called explicitly here. Each message's lifetime ends with the
					// using block's Dispose at the end of the iteration.
					using(iTechSoftware.ITLogLib2.ITLogMsg logMsg = selLogCh.CreateLogMsg(TestModule, TestCase))
					{
						logMsg.Add(i);
					}
				}
			}
			else
			{
				// Forget to call logmsg.Send() can cause undefined behavior for our logmsg object. Because we dont know, what Microsoft .NET GC will do with logMsg after code block in for-loop. We have no influence on it! 
				// Note: In the example code, logMsg acutally seems to be deleted by .NET GC, because it's destructor gets called some time later.
				for (int i=0; i<=9; i++)
				{
					// The previous iteration's object becomes unreachable as soon as logMsg is
					// reassigned, and it is handled only when the GC finalizes it.
					iTechSoftware.ITLogLib2.ITLogMsg logMsg = selLogCh.CreateLogMsg(TestModule, TestCase);

					logMsg.Add(i);
				}
			}
		}

		private void btnLogUsingITLogMsgDirectlyWithCreate_Click(object sender, System.EventArgs e)
			// Logs 10 logmessages using ITLogMsg object and create method
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(true)) // Continue, even if channel is not open. Send call will be ignored anyway by ITLogLib.
				return;

			// Construct new logmessage
			iTechSoftware.ITLogLib2.ITLogMsg logMsg;
			// One ITLogMsg object is reused for all 10 messages. Create is called again at the
			// start of every iteration.
			logMsg = new iTechSoftware.ITLogLib2.ITLogMsg();

			// LOG 10 logmessages
			for (int i=0; i<=9; i++)
			{
				// Create sits outside the try, so if it throws, Send is not reached for that
				// iteration.
				logMsg.Create(TestModule, TestCase, iTechSoftware.ITLogLib2.ITLogLevel.Info, SelLogChannelName);
				try
				{
					logMsg.Add(i);
				}
				finally
				{
					// Send runs in finally, so the message goes out even when Add throws. With the
					// checkbox set, the message is left unsent and the next Create reuses the same
					// object.
					if (!chkboxForgetToCallSend.Checked)
					{
						logMsg.Send();
					}
				}
			}

		}

		private void btnLogUsingITLogMsgDirectlyWithParamCtor_Click(object sender, System.EventArgs e)
			// Logs 10 logmessages using ITLogMsg object and parameterized constructor. Implicetly uses "Create" semantics.
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(true)) // Continue, even if channel is not open. Send call will be ignored anyway by ITLogLib.
				return;

			// Construct new parameterized logmessages. Param ctors sets their logmsg object as work area.
		
			// LOG 10 logmessages
			for (int i=0; i<=9; i++)
			{	
				// A new object is made in every iteration. With the checkbox set, each one is left
				// unsent until the GC finalizes it.
				iTechSoftware.ITLogLib2.ITLogMsg logMsg = new iTechSoftware.ITLogLib2.ITLogMsg(TestModule, TestCase, iTechSoftware.ITLogLib2.ITLogLevel.Info, SelLogChannelName);

				try
				{
					logMsg.Add(i);
				}
				finally
				{					
					if (!chkboxForgetToCallSend.Checked)
					{
						logMsg.Send();
					}
				}
			}
		}

		private void btnLogWithParams_Click(object sender, System.EventArgs e)
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(true)) // Continue, even if channel is not open. Send call will be ignored anyway by ITLogLib.
				return;

			// Construct a logmessage manually using the "Create". Parameterized construcotr creates an automatic parameterless work area.
			iTechSoftware.ITLogLib2.ITLogMsg logMsg = new iTechSoftware.ITLogLib2.ITLogMsg();

			// LOG 10 logmessages
			bool bError = false;
			for (int i=0; i<=9; i++)
			{	
				logMsg.Create(TestModule, TestCase, iTechSoftware.ITLogLib2.ITLogLevel.Info, SelLogChannelName);
				try
				{
                    // Adding an int to a string concatenates, so for i = 3 this adds "3\r\n" and
                    // each parameter starts on its own line.
                    logMsg.Add(i + CrLf);
					// The last two arguments follow the case in each parameter name. A capital V
					// means the third argument is true and a capital N means the fourth is true,
					// matching the "value shown" and "name shown" texts.
					SetTrueIfTrue(ref bError,!logMsg.AddParam("Param_vn", "nothing shown", false, false));
					logMsg.Add(CrLf);
					SetTrueIfTrue(ref bError,!logMsg.AddParam("Param_vN", "name shown", false, true));
					logMsg.Add(CrLf);
					SetTrueIfTrue(ref bError,!logMsg.AddParam("Param_Vn", "value shown", true, false));
					logMsg.Add(CrLf);
					SetTrueIfTrue(ref bError,!logMsg.AddParam("Param_VN", "all shown", true, true));
				}
				finally
				{
					if (!chkboxForgetToCallSend.Checked)
					{
						logMsg.Send();
					}
				}
			}
			// A single box reports any failure among all 40 AddParam calls (10 messages times 4
			// parameters). It shows whatever LastErrorCode holds at this point.
			if (bError)
			{
				// This is the method name shown in the box title.
				MsgBoxForFailedMethodCall("AddParm");
			}
		}

		private void btnCollectGarbage_Click(object sender, System.EventArgs e)
		{
			// Unlike TransferPendingLogMsgsToITLogLib, this does not sleep, so finalizers may
			// still be running when the click returns.
			GC.Collect();
		}

		private void btnShowNameOfCurrentLogfile_Click(object sender, System.EventArgs e)
		// Shows name of the currently selected logchannel's logfile
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(false))  // Stop, even if channel is not open. Checking actual state of property would be ignored by ITLogLib.
				return;

			// Get currently selected logchannel object...
			iTechSoftware.ITLogLib2.ITOutputLogChannel selLogCh = iTechSoftware.ITLogLib2.ITLogLib.get_LogChannel(SelLogChannelName);
													
			// ...that should be opened now.
			if (selLogCh == null)
			{
				// The readiness check with false already rejects a closed channel, so this applies
				// only if the channel closed in between.
				MessageBox.Show("LogChannel is not open.");
				return;
			}

			// Show name of current logfile
			MessageBox.Show("Current LogFile: " + selLogCh.CurrentLogFile, "Success");
							
		}

		private void btnShowLogfileInITLogBook_Click(object sender, System.EventArgs e)
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(false)) // Stop, even if channel is not open. Checking actual state of property would be ignored by ITLogLib.
				return;

			// Get currently selected logchannel object...
			iTechSoftware.ITLogLib2.ITOutputLogChannel selLogCh = iTechSoftware.ITLogLib2.ITLogLib.get_LogChannel(SelLogChannelName);
													
			// ...that should be opened now.
			if (selLogCh == null)
			{
				MessageBox.Show("LogChannel is not open.");
				return;
			}

			// Call shell execute to let ITLogBook open the logfile
			iTechSoftware.ITLogLib2.ITLogLib.RunApplication(selLogCh.CurrentLogFile ); 
							
		}

		private void btnShowNameOfCfgFile_Click(object sender, System.EventArgs e)
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckITLogLibInitializedWithMsgBoxIfNot())
				return;

			// Show name of current logfile
			MessageBox.Show(iTechSoftware.ITLogLib2.ITLogLib.ConfigFile , "Config file");
		}

		private void btnEditCfgFile_Click(object sender, System.EventArgs e)
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckITLogLibInitializedWithMsgBoxIfNot())
				return;

			// Check, if config file yet name configured...
			if (iTechSoftware.ITLogLib2.ITLogLib.ConfigFile == "")
			{
				MessageBox.Show("No config file. Did you initialize ITLogLib?");
				return;
			}

			// Call shell execute to let ITLogConfigManager open the logfile
			iTechSoftware.ITLogLib2.ITLogLib.RunApplication(iTechSoftware.ITLogLib2.ITLogLib.ConfigFile ); 
							
		}

		private void btnTestWriteoutAndExit_Click(object sender, System.EventArgs e)
		{
			// Check, if ITLogLib usable and Selected channel open
			if (!CheckSelectedChannelIsReadyWithMsgBoxIfNot(true)) // Continue, even if channel is not open. Send call will be ignored anyway by ITLogLib.
				return;

			// This index follows the item order in InitializeComponent, where 0 is "Use QuickLog"
			// and 1 is "Use ITLogMsg". Any index other than 1 takes the QuickLog path.
			bool bUseITLogMsg = (comboboxWriteoutAndExitTestMode.SelectedIndex == 1);

			// LOG 100 logmessages
			for (int i=0; i<=99; i++)
			{
				if (!bUseITLogMsg)
				{
					bool bOK =
						iTechSoftware.ITLogLib2.ITLogLib.QuickLog(TestModule, TestCase, i.ToString(), iTechSoftware.ITLogLib2.ITLogLevel.Info, SelLogChannelName);
					if (!bOK)
					{
						MsgBoxForFailedMethodCall("QuickLog");
						return;
					}
				}
				else
				{
					iTechSoftware.ITLogLib2.ITLogMsg logMsg;
					logMsg = new iTechSoftware.ITLogLib2.ITLogMsg(TestModule, TestCase, iTechSoftware.ITLogLib2.ITLogLevel.Info, SelLogChannelName);

					try
					{
						logMsg.Add(i);
					}
					finally
					{					
						if (!chkboxForgetToCallSend.Checked)
						{
							logMsg.Send();
						}
					}

				}
			}

			// Ensure, that all logmsgs that are available from logging system are sent to ITLogLib 
			// (Not an exact science, because GC actually is not required to call the destructor)			
			TransferPendingLogMsgsToITLogLib();

			// Now: Deinitialize ITLogLib first, to proof the "immediately write out to file", then exit.
			iTechSoftware.ITLogLib2.ITLogLib.QuickLog(TestModule, TestCase, "Last message before deinitialization and exit.", iTechSoftware.ITLogLib2.ITLogLevel.Info, SelLogChannelName);
			// The order is 100 messages, then the GC transfer, then one last QuickLog, then
			// Deinitialize, then Exit. The results of the last QuickLog and of Deinitialize are
			// not checked.
			iTechSoftware.ITLogLib2.ITLogLib.Deinitialize();
			Application.Exit();

		}


	}
}
