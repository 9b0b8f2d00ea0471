/*
 * Keeps a list of reminders, each a row of name, time, date and message, in a list view. At
 * startup a background worker loads the list from a text file, and the whole list is written back
 * to that file after every change. A one-second timer checks each row's time against the span
 * since the previous tick. On the row's date it plays a sound through MCI and shows either a
 * message dialog or a tray balloon, depending on the settings. The message, edit and settings
 * dialogs get their values through Properties.Settings.Default fields, which are set before each
 * dialog opens and read after it closes. Minimising hides the form to the tray, and closing
 * updates the Run registry value and saves the settings.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace RememberMe
{
	public class RememberMeForm : Form
	{
		#region Variablendefinition

		private System.ComponentModel.IContainer components;
		private MenuStrip FileMenu;
		private ToolStripMenuItem FileToolStripMenuItem;
		private ToolStripMenuItem beendenToolStripMenuItem;
		private ToolStripMenuItem MainMenuInfo;
		private NotifyIcon TrayIcon;
		private ListView lVSavedAlerts;
		private Label Gespeicherte;
		private ToolTip MainFormToolTips;
		private ContextMenuStrip TrayMenu;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private DateTimePicker dtpAlertTime;
		private DateTimePicker dtpAlertDate;
		private TextBox tBAlertName;
		private Label label3;
		private Label label2;
		private Label label1;
		private Label label4;
		private RichTextBox rTBAlertMessage;
		private Button bAddAlert;
		private ToolStripMenuItem TrayMenuExit;
		private ToolStripMenuItem TrayMenuSettings;
		private ContextMenuStrip cMSListView;
		private ToolStripMenuItem lVMIDelete;
		private ColumnHeader Bezeichnung;
		private ColumnHeader Zeit;
		private ColumnHeader Datum;
		private ToolStripMenuItem lVMIShowMessage;
		private Timer Timer1;
		private TextBox tBCurrentTime;
		private TextBox tBCurrentDate;
		private ToolStripMenuItem TrayMenuInfo;
		private ToolStripSeparator toolStripSeparator1;
		private Timer MemoryManagmentTimer;
		private ToolStripMenuItem LVMEditAlert;
		private BackgroundWorker FileReadingThread;
		private ToolStripMenuItem MainMenuSettings;
		/// <summary>
		/// Holds the sort column and direction; the constructor installs it as the list's
		/// ListViewItemSorter, and ColumnClick changes it.
		/// </summary>
		private ListViewColumnSorter lvwColumnSorter;

		/// <summary>
		/// Set by LoadConfigSettings during Load and after each settings dialog; the timer and
		/// FormClosing read alert and autostart options from it.
		/// </summary>
		private Properties.Settings mySettings;
		private string _command;
		/// <summary>
		/// True while the MCI alias MediaFile is open; SoundOpen closes it first when set, and
		/// SoundPlay does nothing while it is false.
		/// </summary>
		private bool isOpen = false;
		// Vom Lese-Thread gefüllt, erst nach seinem Ende in die Liste übernommen.
		private System.Collections.Generic.List<ListViewItem> ReadAlerts = new System.Collections.Generic.List<ListViewItem>();
		// Ende des zuletzt geprüften Zeitraums; beim Start eine Sekunde zurück, damit die laufende
		// Sekunde noch geprüft wird.
		private DateTime LastAlertCheck = DateTime.Now.AddSeconds(-1);
		#endregion

		#region WIN-API-Funktion mciSendString aus winmm.dll einbinden
		/// <summary>
		/// Die WIN-API-Funktion mciSendString aus winmm.dll einbinden
		/// </summary>
		[DllImport ("winmm.dll")]
		private static extern long mciSendString(string strCommand, 
			System.Text.StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);

		#endregion

		/// <summary>
		/// The components container owns the tray icon, context menus, tooltips and both timers,
		/// because the designer code creates them with this.components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RememberMeForm));
			this.FileMenu = new System.Windows.Forms.MenuStrip();
			this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MainMenuSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.MainMenuInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.TrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.TrayMenuSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.TrayMenuInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TrayMenuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.lVSavedAlerts = new System.Windows.Forms.ListView();
			this.Bezeichnung = new System.Windows.Forms.ColumnHeader();
			this.Zeit = new System.Windows.Forms.ColumnHeader();
			this.Datum = new System.Windows.Forms.ColumnHeader();
			this.cMSListView = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.lVMIShowMessage = new System.Windows.Forms.ToolStripMenuItem();
			this.LVMEditAlert = new System.Windows.Forms.ToolStripMenuItem();
			this.lVMIDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.Gespeicherte = new System.Windows.Forms.Label();
			this.MainFormToolTips = new System.Windows.Forms.ToolTip(this.components);
			this.dtpAlertTime = new System.Windows.Forms.DateTimePicker();
			this.dtpAlertDate = new System.Windows.Forms.DateTimePicker();
			this.tBAlertName = new System.Windows.Forms.TextBox();
			this.rTBAlertMessage = new System.Windows.Forms.RichTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tBCurrentDate = new System.Windows.Forms.TextBox();
			this.tBCurrentTime = new System.Windows.Forms.TextBox();
			this.bAddAlert = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.MemoryManagmentTimer = new System.Windows.Forms.Timer(this.components);
			this.FileReadingThread = new System.ComponentModel.BackgroundWorker();
			this.FileMenu.SuspendLayout();
			this.TrayMenu.SuspendLayout();
			this.cMSListView.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// FileMenu
			// 
			this.FileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.MainMenuSettings,
            this.MainMenuInfo});
			this.FileMenu.Location = new System.Drawing.Point(0, 0);
			this.FileMenu.Name = "FileMenu";
			this.FileMenu.Size = new System.Drawing.Size(494, 24);
			this.FileMenu.TabIndex = 0;
			this.FileMenu.Text = "menuStrip1";
			// 
			// FileToolStripMenuItem
			// 
			this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem});
			this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
			this.FileToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.FileToolStripMenuItem.Text = "&Datei";
			// 
			// beendenToolStripMenuItem
			// 
			this.beendenToolStripMenuItem.AutoToolTip = true;
			this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
			this.beendenToolStripMenuItem.ShortcutKeyDisplayString = "";
			this.beendenToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.beendenToolStripMenuItem.Text = "&Beenden";
			this.beendenToolStripMenuItem.ToolTipText = "Beended das Programm";
			this.beendenToolStripMenuItem.Click += new System.EventHandler(this.Exit_Click);
			// 
			// MainMenuSettings
			// 
			this.MainMenuSettings.Name = "MainMenuSettings";
			this.MainMenuSettings.Size = new System.Drawing.Size(90, 20);
			this.MainMenuSettings.Text = "Einstellungen";
			this.MainMenuSettings.Click += new System.EventHandler(this.MainMenuSettings_Click);
			// 
			// MainMenuInfo
			// 
			this.MainMenuInfo.Name = "MainMenuInfo";
			this.MainMenuInfo.Size = new System.Drawing.Size(40, 20);
			this.MainMenuInfo.Text = "&Info";
			this.MainMenuInfo.ToolTipText = "Zeige Programminformationen";
			this.MainMenuInfo.Click += new System.EventHandler(this.InfoBox_Click);
			// 
			// TrayIcon
			// 
			this.TrayIcon.ContextMenuStrip = this.TrayMenu;
			this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
			this.TrayIcon.Text = "Erinnere Mich...";
			this.TrayIcon.Visible = true;
			this.TrayIcon.DoubleClick += new System.EventHandler(this.TrayIcon_DoubleClick);
			// 
			// TrayMenu
			// 
			this.TrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TrayMenuSettings,
            this.TrayMenuInfo,
            this.toolStripSeparator1,
            this.TrayMenuExit});
			this.TrayMenu.Name = "TrayMenu";
			this.TrayMenu.Size = new System.Drawing.Size(146, 76);
			// 
			// TrayMenuSettings
			// 
			this.TrayMenuSettings.Name = "TrayMenuSettings";
			this.TrayMenuSettings.Size = new System.Drawing.Size(145, 22);
			this.TrayMenuSettings.Text = "Einstellungen";
			this.TrayMenuSettings.Click += new System.EventHandler(this.TrayMenuSettings_Click);
			// 
			// TrayMenuInfo
			// 
			this.TrayMenuInfo.Name = "TrayMenuInfo";
			this.TrayMenuInfo.Size = new System.Drawing.Size(145, 22);
			this.TrayMenuInfo.Text = "Info";
			this.TrayMenuInfo.Click += new System.EventHandler(this.InfoBox_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(142, 6);
			// 
			// TrayMenuExit
			// 
			this.TrayMenuExit.Name = "TrayMenuExit";
			this.TrayMenuExit.Size = new System.Drawing.Size(145, 22);
			this.TrayMenuExit.Text = "Beenden";
			this.TrayMenuExit.Click += new System.EventHandler(this.Exit_Click);
			// 
			// lVSavedAlerts
			// 
			this.lVSavedAlerts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Bezeichnung,
            this.Zeit,
            this.Datum});
			this.lVSavedAlerts.ContextMenuStrip = this.cMSListView;
			this.lVSavedAlerts.FullRowSelect = true;
			this.lVSavedAlerts.GridLines = true;
			this.lVSavedAlerts.Location = new System.Drawing.Point(245, 49);
			this.lVSavedAlerts.Name = "lVSavedAlerts";
			this.lVSavedAlerts.ShowGroups = false;
			this.lVSavedAlerts.Size = new System.Drawing.Size(237, 336);
			this.lVSavedAlerts.TabIndex = 1;
			this.lVSavedAlerts.TabStop = false;
			this.MainFormToolTips.SetToolTip(this.lVSavedAlerts, "Liste der Alarmzeiten und der Ereignisse");
			this.lVSavedAlerts.UseCompatibleStateImageBehavior = false;
			this.lVSavedAlerts.View = System.Windows.Forms.View.Details;
			this.lVSavedAlerts.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lVSavedAlerts_ColumnClick);
			this.lVSavedAlerts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lVSavedAlerts_KeyDown);
			// 
			// Bezeichnung
			// 
			this.Bezeichnung.Text = "Bezeichnung";
			this.Bezeichnung.Width = 90;
			// 
			// Zeit
			// 
			this.Zeit.Text = "Zeit";
			this.Zeit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Zeit.Width = 70;
			// 
			// Datum
			// 
			this.Datum.Text = "Datum";
			this.Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Datum.Width = 70;
			// 
			// cMSListView
			// 
			this.cMSListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lVMIShowMessage,
            this.LVMEditAlert,
            this.lVMIDelete});
			this.cMSListView.Name = "cMSListView";
			this.cMSListView.Size = new System.Drawing.Size(159, 70);
			// 
			// lVMIShowMessage
			// 
			this.lVMIShowMessage.Name = "lVMIShowMessage";
			this.lVMIShowMessage.Size = new System.Drawing.Size(158, 22);
			this.lVMIShowMessage.Text = "Zeige Nachricht";
			this.lVMIShowMessage.Click += new System.EventHandler(this.lVMIShowMessage_Click);
			// 
			// LVMEditAlert
			// 
			this.LVMEditAlert.Name = "LVMEditAlert";
			this.LVMEditAlert.Size = new System.Drawing.Size(158, 22);
			this.LVMEditAlert.Text = "Ändern";
			this.LVMEditAlert.Click += new System.EventHandler(this.LVMEditAlert_Click);
			// 
			// lVMIDelete
			// 
			this.lVMIDelete.Name = "lVMIDelete";
			this.lVMIDelete.Size = new System.Drawing.Size(158, 22);
			this.lVMIDelete.Text = "löschen";
			this.lVMIDelete.Click += new System.EventHandler(this.lVMIDelete_Click);
			// 
			// Gespeicherte
			// 
			this.Gespeicherte.AutoSize = true;
			this.Gespeicherte.Location = new System.Drawing.Point(242, 33);
			this.Gespeicherte.Name = "Gespeicherte";
			this.Gespeicherte.Size = new System.Drawing.Size(139, 13);
			this.Gespeicherte.TabIndex = 2;
			this.Gespeicherte.Text = "Gespeicherte Erinnerungen:";
			// 
			// dtpAlertTime
			// 
			this.dtpAlertTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpAlertTime.Location = new System.Drawing.Point(84, 45);
			this.dtpAlertTime.Name = "dtpAlertTime";
			this.dtpAlertTime.ShowUpDown = true;
			this.dtpAlertTime.Size = new System.Drawing.Size(122, 20);
			this.dtpAlertTime.TabIndex = 2;
			this.MainFormToolTips.SetToolTip(this.dtpAlertTime, "Zu welcher Uhrzeit soll der Alarm erfolgen...");
			// 
			// dtpAlertDate
			// 
			this.dtpAlertDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpAlertDate.Location = new System.Drawing.Point(84, 71);
			this.dtpAlertDate.Name = "dtpAlertDate";
			this.dtpAlertDate.Size = new System.Drawing.Size(122, 20);
			this.dtpAlertDate.TabIndex = 3;
			this.MainFormToolTips.SetToolTip(this.dtpAlertDate, "An welchem Tag soll der Alarm erfolgen...");
			// 
			// tBAlertName
			// 
			this.tBAlertName.Location = new System.Drawing.Point(84, 19);
			this.tBAlertName.MaxLength = 19;
			this.tBAlertName.Name = "tBAlertName";
			this.tBAlertName.Size = new System.Drawing.Size(122, 20);
			this.tBAlertName.TabIndex = 1;
			this.MainFormToolTips.SetToolTip(this.tBAlertName, "Bezeichnung der Alarmmeldung");
			// 
			// rTBAlertMessage
			// 
			this.rTBAlertMessage.Location = new System.Drawing.Point(9, 119);
			this.rTBAlertMessage.MaxLength = 245;
			this.rTBAlertMessage.Name = "rTBAlertMessage";
			this.rTBAlertMessage.Size = new System.Drawing.Size(197, 117);
			this.rTBAlertMessage.TabIndex = 4;
			this.rTBAlertMessage.Text = "";
			this.MainFormToolTips.SetToolTip(this.rTBAlertMessage, "Hier wird die entprechende Alarmnachricht eingetragen");
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tBCurrentDate);
			this.groupBox1.Controls.Add(this.tBCurrentTime);
			this.groupBox1.Location = new System.Drawing.Point(57, 33);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(135, 73);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Aktuelle Zeit:";
			this.MainFormToolTips.SetToolTip(this.groupBox1, "Aktuelle Zeit und Datum");
			// 
			// tBCurrentDate
			// 
			this.tBCurrentDate.BackColor = System.Drawing.Color.White;
			this.tBCurrentDate.Cursor = System.Windows.Forms.Cursors.Default;
			this.tBCurrentDate.Location = new System.Drawing.Point(6, 47);
			this.tBCurrentDate.MaxLength = 10;
			this.tBCurrentDate.Name = "tBCurrentDate";
			this.tBCurrentDate.ReadOnly = true;
			this.tBCurrentDate.Size = new System.Drawing.Size(122, 20);
			this.tBCurrentDate.TabIndex = 10;
			this.tBCurrentDate.TabStop = false;
			this.tBCurrentDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tBCurrentTime
			// 
			this.tBCurrentTime.BackColor = System.Drawing.Color.White;
			this.tBCurrentTime.Cursor = System.Windows.Forms.Cursors.Default;
			this.tBCurrentTime.Location = new System.Drawing.Point(6, 21);
			this.tBCurrentTime.MaxLength = 8;
			this.tBCurrentTime.Name = "tBCurrentTime";
			this.tBCurrentTime.ReadOnly = true;
			this.tBCurrentTime.Size = new System.Drawing.Size(122, 20);
			this.tBCurrentTime.TabIndex = 9;
			this.tBCurrentTime.TabStop = false;
			this.tBCurrentTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// bAddAlert
			// 
			this.bAddAlert.Location = new System.Drawing.Point(9, 242);
			this.bAddAlert.Name = "bAddAlert";
			this.bAddAlert.Size = new System.Drawing.Size(197, 23);
			this.bAddAlert.TabIndex = 5;
			this.bAddAlert.Text = "&Hinzufügen";
			this.MainFormToolTips.SetToolTip(this.bAddAlert, "Fügt eine neue Erinnerung hinzu");
			this.bAddAlert.UseVisualStyleBackColor = true;
			this.bAddAlert.Click += new System.EventHandler(this.bAddAlert_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.bAddAlert);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.rTBAlertMessage);
			this.groupBox2.Controls.Add(this.tBAlertName);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.dtpAlertDate);
			this.groupBox2.Controls.Add(this.dtpAlertTime);
			this.groupBox2.Location = new System.Drawing.Point(18, 112);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(213, 273);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Erinnerungs Einstellungen:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 103);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(51, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Meldung:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Bezeichnung:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 77);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Datum:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Zeit:";
			// 
			// Timer1
			// 
			this.Timer1.Interval = 1000;
			this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
			// 
			// MemoryManagmentTimer
			// 
			this.MemoryManagmentTimer.Interval = 300000;
			this.MemoryManagmentTimer.Tick += new System.EventHandler(this.MemoryManagmentTimer_Tick);
			// 
			// FileReadingThread
			// 
			this.FileReadingThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FileReading_DoWork);
			this.FileReadingThread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FileReading_RunWorkerCompleted);
			// 
			// RememberMeForm
			// 
			this.AcceptButton = this.bAddAlert;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 398);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.FileMenu);
			this.Controls.Add(this.Gespeicherte);
			this.Controls.Add(this.lVSavedAlerts);
			this.Controls.Add(this.groupBox1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::RememberMe.Properties.Settings.Default, "ApplicationName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.FileMenu;
			this.MaximizeBox = false;
			this.Name = "RememberMeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = global::RememberMe.Properties.Settings.Default.ApplicationName;
			this.Load += new System.EventHandler(this.RememberMeForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RememberMeForm_FormClosing);
			this.Resize += new System.EventHandler(this.RememberMeForm_Resize);
			this.FileMenu.ResumeLayout(false);
			this.FileMenu.PerformLayout();
			this.TrayMenu.ResumeLayout(false);
			this.cMSListView.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Hauptformular-Konstruktor
		public RememberMeForm()
		{
			InitializeComponent();

			// The worker reads the file in the background; the entries it read are added to
			// lVSavedAlerts on the UI thread once it has finished.
			FileReadingThread.RunWorkerAsync();

			lvwColumnSorter = new ListViewColumnSorter ();
			this.lVSavedAlerts.ListViewItemSorter = lvwColumnSorter;
			
			// Fills the clock fields at once, so they are not empty until the first tick one
			// second later.
			tBCurrentTime.Text = (DateTime.Now).ToLongTimeString ();
			tBCurrentDate.Text = (DateTime.Today).ToShortDateString ();
			// Dates before today cannot be picked for a new alert.
			this.dtpAlertDate.MinDate = DateTime.Today;
			Timer1.Start();
			this.MemoryManagmentTimer.Start();

			MemoryManagement MemManagement = new MemoryManagement();
			// Runs once at startup; MemoryManagmentTimer_Tick repeats it every 300000 ms (5 minutes).
			MemManagement.Reduce();
		}
		#endregion

		#region	Programm-Infofenster
		void InfoBox_Click(object sender, EventArgs e)
		{
			//Informationsbox erstellen, indem die entsprechende Klasse als Form initialisiert wird.
			Form infobox = new InfoBox();
			infobox.ShowDialog();
		} // InfoBox einblenden
		#endregion

		#region Timer Tick
		/// <summary>
		/// The time column is parsed with TryParse; a time-only string gets today's date. Example:
		/// the previous tick ran at 10:00:00.4 and this one runs at 10:00:01.5. A row "10:00:01"
		/// parses to 10:00:01.0, which lies in the window (10:00:00.4, 10:00:01.5], so it fires.
		/// The next window starts at 10:00:01.5, so the row does not fire again.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				// Each tick checks every second since the previous tick, so a second that no tick
				// landed in is not skipped. The field moves on before any dialog opens, so a tick
				// that runs while a dialog is shown does not check the same seconds again.
				DateTime PreviousCheck = LastAlertCheck;
				DateTime CheckTime = LastAlertCheck = DateTime.Now;
				// Over a copy of the items, so that removing one below does not end the loop.
				foreach(ListViewItem SingleListViewItem in new System.Collections.ArrayList(lVSavedAlerts.Items))
				{
					DateTime AlertTime;
					if(DateTime.TryParse(SingleListViewItem.SubItems[1].Text, out AlertTime) && AlertTime > PreviousCheck && AlertTime <= CheckTime)
					{
						// The date is compared as text in the current culture's short format, the
						// same format bAddAlert and EditForm write into the column.
						if(SingleListViewItem.SubItems[2].Text == DateTime.Now.ToShortDateString())
						{
							//nachricht aktivieren
							if (mySettings.AlerWithSound == true)
							{
								SoundOpen(mySettings.FILE_SOUND);
								// Only the message window closes the sound, so without it the sound
								// plays once.
								if(mySettings.ShowMessageDialog == true)
								{
									SoundPlay(mySettings.LoopSound);
								}
								else
								{
									SoundPlay(false);
								}
							}

							if(mySettings.ShowMessageDialog == true)
							{
								// The dialog reads these three values; MessageDialogTime is read
								// back after it closes.
								Properties.Settings.Default.MessageDialogMessage = SingleListViewItem.SubItems[3].Text;
								Properties.Settings.Default.MessageDialogText = "ErinnereMich... - " + SingleListViewItem.SubItems[0].Text;
								Properties.Settings.Default.MessageDialogTime = Convert.ToDateTime(SingleListViewItem.SubItems[1].Text);
								
								Form MsgDialog = new MessageDialog();
								if (Properties.Settings.Default.MessageDialogInForeground == true)
									MsgDialog.TopMost = true;
								else
									MsgDialog.TopMost = false;

								MsgDialog.ShowDialog();
								if (mySettings.AlerWithSound == true)
								{
									SoundClose();
								}
								
								// If the dialog left MessageDialogTime equal to the row's time and
								// AutoDeleteMessage is on, the row is removed. Otherwise the row
								// takes the dialog's time, which moves the alert to a new time of
								// day when the dialog changed it.
								if(mySettings.AutoDeleteMessage == true && Properties.Settings.Default.MessageDialogTime == Convert.ToDateTime(SingleListViewItem.SubItems[1].Text))
								{
									lVSavedAlerts.Items.Remove(SingleListViewItem);
									SaveSavedAlert();
								}
								else
								{
									SingleListViewItem.SubItems[1].Text = (Properties.Settings.Default.MessageDialogTime).ToLongTimeString();
									SaveSavedAlert();
									Properties.Settings.Default.MessageDialogMessage = "";
									Properties.Settings.Default.MessageDialogText = "";
								}
							}
							else
							{
								// The balloon stays for 2500 ms; on this path the row is neither
								// changed nor removed.
								TrayIcon.ShowBalloonTip(2500,"ErinnereMich... - " + SingleListViewItem.SubItems[0].Text, SingleListViewItem.SubItems[3].Text + " ", ToolTipIcon.Info);
							}
						}
					}
				}
				// TimeOfDay prints fractions of a second, for example 14:05:09.1234567, and
				// Remove(8) keeps 14:05:09.
				tBCurrentTime.Text = (DateTime.Now).TimeOfDay.ToString().Remove(8);
				tBCurrentDate.Text = (DateTime.Today).ToShortDateString ();
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		} // Timer1 tick
		#endregion

		/// <summary>
		/// Runs every 300000 ms, as set in InitializeComponent.
		/// </summary>
		private void MemoryManagmentTimer_Tick(object sender, EventArgs e)
		{
			// Speichermanagement alle 5 Minuten aufrufen
			try
			{
				MemoryManagement MemManagement = new MemoryManagement();
				MemManagement.Reduce();
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		}

		#region Beenden
		void Exit_Click(object sender, EventArgs e)
		{
			try
			{
				// Close raises FormClosing, which updates the autostart entry and saves the
				// settings.
				TrayIcon.Icon = null;
				this.Close();
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		} // Programm beenden
		#endregion
		#region Funktion bei Größenänderung des Haupt-Fensters (Minimieren der Anwendung in Tray)

		private void RememberMeForm_Resize(object sender, System.EventArgs e)
		{
			// Once hidden, the form comes back only through a double-click on the tray icon.
			if (FormWindowState.Minimized == this.WindowState)
				this.Hide();
		}
		#endregion
		#region (Doppel-)Klick auf Tray-Icon
		private void TrayIcon_DoubleClick(object sender, EventArgs e)
		{
			// Show comes first so the restored window is visible; restoring alone would leave it
			// hidden.
			this.Show();
			this.WindowState = FormWindowState.Normal;
		}
		#endregion

		#region Programm-Konfiguration initialisieren
		void RememberMeForm_Load(object sender, EventArgs e)
		{
			LoadConfigSettings();
			// With autostart on, the form opens minimised, which by the Resize handler hides it to
			// the tray. ShowInTaskbar comes first: it recreates the window, and under Mono that
			// hangs once the window is minimised and hidden.
			if (Properties.Settings.Default.StartWithWindows == true)
			{
				this.ShowInTaskbar = false;
				this.WindowState = FormWindowState.Minimized;
			}
		}

		void LoadConfigSettings ()
		{
			// A fresh Settings instance is made after each settings dialog so the timer reads
			// updated values; Settings.Default is read again too, so that saving it at exit
			// does not write back the values from before the dialog.
			mySettings = new Properties.Settings();
			Properties.Settings.Default.Reload();
		}
		#endregion

		#region Speicherung d. Programmeinstellungen, Autostart setzen...
		private void RememberMeForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// "ErinnereMich" is the name of the value under the Run key; an error here still
				// lets the settings save below run.
				SetStartup("ErinnereMich", mySettings.StartWithWindows);
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
			RememberMe.Properties.Settings.Default.Save();
		} // MainForm schließen... Speicherung d. Programmeinstellungen...
		
		/// <summary>
		/// Opens the LocalMachine Run key read-only for the check and reopens it writable only to
		/// write or delete. When enabling, an existing value is kept as it is, even if it holds
		/// another path. When disabling, DeleteValue with false does not throw if the value is
		/// absent. Any failure, including missing rights to write under LocalMachine, ends in the
		/// empty catch.
		/// </summary>
		private void SetStartup(string AppName, bool enable)
		{
			try
			{
				string runKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

				Microsoft.Win32.RegistryKey startupKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(runKey);

				if (enable == true)
				{
					if (startupKey.GetValue(AppName) == null)
						// Schlüssel-Option ist noch nicht vorhanden
					{
						startupKey.Close();
						startupKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(runKey, true);
						startupKey.SetValue(AppName, System.Windows.Forms.Application.ExecutablePath);
						startupKey.Close();
					}
					else
						startupKey.Close();
				}
				else
					// Schlüssel-Option entfernen, falls vorhanden...
				{
					startupKey.Close();
					startupKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(runKey, true);
					startupKey.DeleteValue(AppName, false);
					startupKey.Close();
				} // if-then-else
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		} // SetStartup()
		#endregion

		#region Aktionen innerhalb des KontexMenüs der ListView
		/// <summary>
		/// Uses the first selected row; with no selection SelectedItems[0] throws, and the catch
		/// ends the handler without showing anything.
		/// </summary>
		private void lVMIShowMessage_Click(object sender, EventArgs e)
		{
			try
			{
				Properties.Settings.Default.MessageDialogMessage = lVSavedAlerts.SelectedItems[0].SubItems[3].Text;
				Properties.Settings.Default.MessageDialogText = lVSavedAlerts.SelectedItems[0].SubItems[0].Text;
				Form MsgDialog = new MessageDialog();
				MsgDialog.ShowDialog();
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		} // LVMIShowMessage_Click()

		/// <summary>
		/// Columns are added in the order name, long time, short date, message, which is the order
		/// the timer and editor read by index. The file is then rewritten in the same record format
		/// as SaveSavedAlert.
		/// </summary>
		private void bAddAlert_Click(object sender, EventArgs e)
		{
			try
			{
				//gewählte bzw. eingegebene Werte als neues ListViewItem zur ListView hinzufügen.
				lVSavedAlerts.Items.Add(new ListViewItem(new String[] {tBAlertName.Text, dtpAlertTime.Value.ToLongTimeString() , dtpAlertDate.Value.ToShortDateString(), rTBAlertMessage.Text}));
				//ListView-Inhalt in gespeicherter Textdatei schreiben...

				StreamWriter SaveFile = File.CreateText(RememberMe.Properties.Settings.Default.FILE_NAME);

				foreach (ListViewItem MyEntry in lVSavedAlerts.Items)
				{
					SaveFile.WriteLine(MyEntry.SubItems[0].Text);
					SaveFile.WriteLine(MyEntry.SubItems[1].Text);
					SaveFile.WriteLine(MyEntry.SubItems[2].Text);
					SaveFile.WriteLine(MyEntry.SubItems[3].Text + SaveFile.NewLine);
				}
				SaveFile.Close();

				// The inputs are cleared only after the file is written; if writing fails, the new
				// row stays in the list and the error box appears.
				tBAlertName.Text = "";
				rTBAlertMessage.Text = "";
			}
			catch
			{
				MessageBox.Show("Hinzufügen nicht möglich!", "Fehler");
				// Ausnahmebehandlung
			} // try-catch
		} // bAddAlert_Click()

		/// <summary>
		/// Counts down because each Remove shrinks SelectedItems; going from the last index to 0
		/// keeps every remaining index valid.
		/// </summary>
		private void lVSavedAlerts_KeyDown (object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Delete)
				{
					//einzelnde Listview-Reihen löschen
					for (int i = (lVSavedAlerts.SelectedItems.Count - 1); i >= 0; i--)
					{
						ListViewItem item = lVSavedAlerts.SelectedItems[i];
						
						lVSavedAlerts.Items.Remove(item);
					}

					//Dateien wieder Speichern...
					SaveSavedAlert();
				}
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		} // lVSavedAlerts_KeyDown()

		/// <summary>
		/// Same removal as the Delete key, started from the context menu.
		/// </summary>
		private void lVMIDelete_Click(object sender, EventArgs e)
		{
			try
			{
				//einzelnde Listview-Reihen löschen
				for (int i = (lVSavedAlerts.SelectedItems.Count - 1); i >= 0; i--)
				{
					ListViewItem item = lVSavedAlerts.SelectedItems[i];
						
					lVSavedAlerts.Items.Remove(item);
				}

				//Dateien wieder Speichern...
				SaveSavedAlert();
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		} // LVMIDelete_Click()

		/// <summary>
		/// Passes the first selected row through the Edit* settings fields. Time and date are
		/// converted to DateTime, so a row whose text does not parse ends in the catch before the
		/// dialog opens. The file is rewritten whether or not the dialog returns OK.
		/// </summary>
		private void LVMEditAlert_Click(object sender, EventArgs e)
		{
			try
			{
				//setze einlesbare EditMessageName und EditMessageText Werte
				Properties.Settings.Default.EditMessageName = lVSavedAlerts.SelectedItems[0].Text;
				Properties.Settings.Default.EditMessageText = lVSavedAlerts.SelectedItems[0].SubItems[3].Text;
				Properties.Settings.Default.EditMessageTime = Convert.ToDateTime(lVSavedAlerts.SelectedItems[0].SubItems[1].Text);
				Properties.Settings.Default.EditMessageDate = Convert.ToDateTime(lVSavedAlerts.SelectedItems[0].SubItems[2].Text);


				Form EditForm = new EditForm();
				DialogResult result1 = EditForm.ShowDialog(this);
				if (result1 == DialogResult.OK)
				{
					lVSavedAlerts.SelectedItems[0].Text = Properties.Settings.Default.EditMessageName;
					lVSavedAlerts.SelectedItems[0].SubItems[3].Text = Properties.Settings.Default.EditMessageText;
					lVSavedAlerts.SelectedItems[0].SubItems[1].Text = Properties.Settings.Default.EditMessageTime.ToLongTimeString();
					lVSavedAlerts.SelectedItems[0].SubItems[2].Text = Properties.Settings.Default.EditMessageDate.ToShortDateString();
				}
				SaveSavedAlert();
			}
			catch
			{
				// Ausnahmebehandlung
			} // try-catch
		} //	LVMEditAlert_Click()
		#endregion

		#region Speichern der (evtl. sortierten) Meldungs-Liste in die SavedAlerts.txt Datei
		/// <summary>
		/// Overwrites FILE_NAME with every row in its current display order, so a sort also changes
		/// the order in the file. Each record is five lines: name, time, date, message and an empty
		/// line, because WriteLine adds a second line break after the message.
		/// </summary>
		private void SaveSavedAlert()
		{
			StreamWriter SaveFile = File.CreateText(RememberMe.Properties.Settings.Default.FILE_NAME);

			foreach (ListViewItem MyEntry in lVSavedAlerts.Items)
			{
				SaveFile.WriteLine(MyEntry.SubItems[0].Text);
				SaveFile.WriteLine(MyEntry.SubItems[1].Text);
				SaveFile.WriteLine(MyEntry.SubItems[2].Text);
				SaveFile.WriteLine(MyEntry.SubItems[3].Text + SaveFile.NewLine);
			}
			SaveFile.Close();
		}
		#endregion

		#region Sortierung bei Spaltenklick ausführen
		/// <summary>
		/// Clicking the current sort column flips the direction; clicking another column sorts it
		/// ascending.
		/// </summary>
		private void lVSavedAlerts_ColumnClick(object sender, ColumnClickEventArgs e)
		{

			if ( e.Column == lvwColumnSorter.SortColumn )
			{
				if ( lvwColumnSorter.Order == SortOrder.Ascending )
					lvwColumnSorter.Order = SortOrder.Descending;
				else
					lvwColumnSorter.Order = SortOrder.Ascending;
			}
			else
			{
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = SortOrder.Ascending;
			}

			lVSavedAlerts.Sort ();
		} //	lVSavedAlerts_ColumnClick()
		#endregion

		#region SavedAlerts.txt einlesen
		/// <summary>
		/// Runs on the worker thread and only fills ReadAlerts, leaving the controls to the UI
		/// thread. A missing file is created empty, so later saves and reads find it. Any other
		/// exception ends the worker, and RunWorkerCompleted still adds the rows read so far.
		/// </summary>
		private void FileReading_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				//Informationen aus Datei eintragen...
				StreamReader MyFile = new StreamReader(RememberMe.Properties.Settings.Default.FILE_NAME);

				while (MyFile.Peek() != -1)
				{
					// Array elements are evaluated left to right, so the four reads fill name,
					// time, date and message in that order; the following ReadLine skips the empty
					// line that closes the record.
					ReadAlerts.Add(new ListViewItem(new String[] {MyFile.ReadLine(), MyFile.ReadLine(), MyFile.ReadLine(), MyFile.ReadLine()}));
					MyFile.ReadLine(); //Leerzeile auslassen
				}
				MyFile.Close();
			}
			catch (FileNotFoundException)
			{
				// Eintragungsdatei nicht vorhanden, also erzeuge sie...
				FileInfo newFile = new FileInfo(RememberMe.Properties.Settings.Default.FILE_NAME);
				FileStream createFile = newFile.Create();
				createFile.Close();
			} // try-catch
		} // FileReading_DoWork()

		/// <summary>
		/// Runs on the UI thread after DoWork ends and adds all read rows in one call.
		/// </summary>
		private void FileReading_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			lVSavedAlerts.Items.AddRange(ReadAlerts.ToArray());
		}
		#endregion

		private void MainMenuSettings_Click(object sender, EventArgs e)
		{
			Form SettingsForm1 = new SettingsForm();
			SettingsForm1.ShowDialog();
			// Reloads after the dialog closes so the timer uses the new values.
			LoadConfigSettings();
		}

		void TrayMenuSettings_Click(object sender, System.EventArgs e)
		{
			Form SettingsForm1 = new SettingsForm();
			SettingsForm1.ShowDialog();
			// Same as the main-menu entry: the settings are reloaded after the dialog closes.
			LoadConfigSettings();
		}

		#region Sounddatei über mciSendString öffnen, abspielen und schließen.

		/// <summary>
		/// Closing the alias ends looped playback, and isOpen is cleared so SoundPlay does nothing
		/// until the next SoundOpen.
		/// </summary>
		public void SoundClose()
		{
			//File schließen
			_command = "close MediaFile";
			mciSendString(_command, null, 0, IntPtr.Zero);
			isOpen = false;
		}
    

		/// <summary>
		/// The path is quoted so that paths with spaces stay one argument. The file is opened under
		/// the fixed alias MediaFile, which the other sound methods use. isOpen is set whatever
		/// mciSendString returns.
		/// </summary>
		public void SoundOpen(string sFileName)
		{
			// Ein nach einem Ballon-Tipp noch offener Sound belegt den Alias.
			if (isOpen)
				SoundClose();
			//Datei öffnen
			_command = "open \"" + sFileName + "\" type mpegvideo alias MediaFile";
			mciSendString(_command, null, 0, IntPtr.Zero);
			isOpen = true;
		}

		/// <summary>
		/// With loop set, the command becomes "play MediaFile REPEAT" and plays until SoundClose;
		/// without it the file plays once.
		/// </summary>
		public void SoundPlay(bool loop)
		{
			//MediaFile Wiedergeben
			if (isOpen) 
			{
				_command = "play MediaFile";
				if(loop == true)
				{
					_command = _command + " REPEAT";
				}
				mciSendString(_command, null, 0, IntPtr.Zero);
			} 
		}
		#endregion

	}
}
