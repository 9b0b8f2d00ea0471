/*
 * Drives the main window the way a user would, then checks its list, SavedAlerts.txt and the
 * settings. SetUp gives every test a fresh temporary working directory and default settings. Start
 * writes the file, opens the window with its own timer stopped and waits for the background load,
 * and Tick then runs the alert check on demand. Dialogs the window opens with ShowDialog block the
 * test, so a polling timer on the same thread finds each new one and applies the next queued
 * answer or closes it. Private controls and handlers are reached by reflection through their
 * names, and exceptions from event handlers fail the test in TearDown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using RememberMe.Properties;

namespace RememberMe.Tests
{
    /// <summary>
    /// Die Aufgaben des Hauptfensters, so gestartet wie Program es tut: jeder Test in einem eigenen
    /// Arbeitsverzeichnis mit eigener SavedAlerts.txt und mit zurückgesetzten Einstellungen.
    /// </summary>
    [TestFixture]
    public class RememberMeFormTests
    {
        /// <summary>
        /// A fixed time used for alerts that should not fire on their own; only MakeDue moves an
        /// alert to the current second.
        /// </summary>
        static readonly DateTime Later = new DateTime(2030, 12, 24, 10, 30, 0);

        /// <summary>
        /// Replaced by Start and disposed by TearDown, so every test calls Start before it ends.
        /// </summary>
        RememberMeForm form;
        string oldDirectory;
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it also runs inside the message loop of a
        /// modal ShowDialog and can answer the dialog that blocks the test.
        /// </summary>
        System.Windows.Forms.Timer dialogWatcher;
        // Die Dialoge, die sich im Test geöffnet haben, und was der Test in ihnen tut (sonst: schließen).
        readonly List<Form> shown = new List<Form>();
        /// <summary>
        /// One answer is taken per newly seen modal dialog, in the order the watcher finds them;
        /// with the queue empty the dialog is just closed.
        /// </summary>
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Exceptions from UI event handlers, including those rethrown by AnswerDialogs; TearDown
        /// fails the test if any were collected.
        /// </summary>
        readonly List<Exception> errors = new List<Exception>();

        /// <summary>
        /// Registered once for the fixture because the handler stays attached; it writes into
        /// errors, which SetUp clears before each test.
        /// </summary>
        [TestFixtureSetUp]
        public void CatchThreadExceptions()
        {
            // Ohne Handler beendet Mono bei einer Ausnahme in einem Fensterereignis die Anwendung, auch
            // wenn es nur ein Mausereignis an ein schon geschlossenes Hauptfenster ist; nur das wird übergangen.
            Application.ThreadException += (sender, e) =>
            {
                // Any other exception is kept so TearDown can fail the test instead of it being
                // lost inside the message loop.
                if (!(e.Exception is ObjectDisposedException))
                    errors.Add(e.Exception);
            };
        }

        [SetUp]
        public void SetUp()
        {
            oldDirectory = Environment.CurrentDirectory;
            // The window reads and writes SavedAlerts.txt relative to the current directory, so a
            // fresh random directory keeps each test's file apart.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // Mono setzt mit Reset nur die Werte zurück, die schon geladen sind.
            GC.KeepAlive(Settings.Default.StartWithWindows);
            // Discards stored user values so each test begins from the defaults; tests needing
            // other values set and Save them before Start.
            Settings.Default.Reset();
            // These lists belong to the fixture instance and would carry over from the previous
            // test without clearing.
            shown.Clear();
            answers.Clear();
            errors.Clear();
            // A dialog is only handled once it is modal and visible, so ShowDialog has already
            // entered its loop when the answer runs.
            dialogWatcher = new System.Windows.Forms.Timer { Interval = 50 };
            dialogWatcher.Tick += AnswerDialogs;
            dialogWatcher.Start();
        }

        [TearDown]
        public void TearDown()
        {
            // Stopping the watcher here keeps it from running into the next test, which creates
            // its own.
            dialogWatcher.Dispose();
            form.Dispose();
            // Switch back first, since the directory in use is then deleted recursively with the
            // file inside.
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(directory, true);
            // Checked last so the cleanup above still runs when an event handler failed.
            CollectionAssert.IsEmpty(errors);
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            // OpenForms is copied first because closing a dialog changes that collection while it
            // is being walked.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                // Modal excludes the main window; shown makes sure a dialog that stays open over
                // several ticks is answered only once.
                if (dialog.Modal && dialog.Visible && !shown.Contains(dialog))
                {
                    // Recorded before the answer runs, so a dialog whose answer throws still
                    // counts as shown.
                    shown.Add(dialog);
                    try
                    {
                        // Example: with two queued answers and three dialogs, the first two get
                        // them in order and the third is closed.
                        if (answers.Count > 0)
                            answers.Dequeue()(dialog);
                        else
                            dialog.Close();
                    }
                    catch
                    {
                        // Closing ends the modal loop so the code under test can go on; the
                        // rethrown exception reaches errors through the ThreadException handler.
                        dialog.Close();
                        throw;
                    }
                }
            }
        }

        // Schreibt SavedAlerts.txt (falls angegeben) und startet das Hauptfenster; der Timer tickt nur auf Tick().
        void Start(string savedAlerts = null)
        {
            if (form != null)
                form.Dispose();
            // Null leaves the file as it is, or absent, to check how the window handles that.
            if (savedAlerts != null)
                File.WriteAllText("SavedAlerts.txt", savedAlerts);
            form = new RememberMeForm();
            // Stopped before Show, so alerts fire only when a test calls Tick.
            Field<System.Windows.Forms.Timer>(form, "Timer1").Stop();
            form.Show();
            // The alerts are loaded by a background worker; pumping messages until it finishes
            // lets its completion events fill the list before the test reads it.
            while (Field<BackgroundWorker>(form, "FileReadingThread").IsBusy)
                Application.DoEvents();
        }

        static string Record(string name, DateTime time, string message)
        {
            // One record as the file stores it: name, long time, short date and message lines,
            // then two empty entries that end the message line and add an empty separator line, so
            // records can simply be concatenated.
            return string.Join(Environment.NewLine, name, time.ToLongTimeString(), time.ToShortDateString(), message, "", "");
        }

        // Liste und Datei enthalten genau diese Einträge, im Format von SavedAlerts.txt.
        void AssertSaved(string expected)
        {
            // Rebuilds the same record text from the four columns of each row, so one expected
            // string checks the list order and the file together.
            string listed = "";
            foreach (ListViewItem item in List.Items)
                listed += string.Join(Environment.NewLine, item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text, item.SubItems[3].Text, "", "");
            Assert.AreEqual(expected, listed);
            Assert.AreEqual(expected, File.ReadAllText("SavedAlerts.txt"));
        }

        ListView List
        {
            get { return Field<ListView>(form, "lVSavedAlerts"); }
        }

        void Click(string menuItem)
        {
            // Runs the item's Click handlers as a menu click would, without opening the menu.
            Field<ToolStripMenuItem>(form, menuItem).PerformClick();
        }

        static T Field<T>(object owner, string name)
        {
            // If the form has no field of that name, GetField returns null and the test fails with
            // an exception here.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Löst ein Ereignis über die On...-Methode aus, wie es Maus oder Tastatur tun.
        static void Raise(object target, string onEvent, EventArgs e)
        {
            target.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }

        void Tick()
        {
            // Runs the form's tick handler once on the test's thread, although the timer itself is
            // stopped.
            Raise(Field<System.Windows.Forms.Timer>(form, "Timer1"), "OnTick", EventArgs.Empty);
        }

        // Stellt die Erinnerung auf die laufende Sekunde; der nächste Tick prüft sie.
        static void MakeDue(ListViewItem item)
        {
            // The same formats Record uses, so the item reads as due in the current second.
            item.SubItems[1].Text = DateTime.Now.ToLongTimeString();
            item.SubItems[2].Text = DateTime.Now.ToShortDateString();
        }

        [Test]
        public void StartListsTheSavedAlertsAndCreatesAMissingFile()
        {
            string saved = Record("Zahnarzt", Later, "Termin") + Record("Anruf", Later.AddDays(1), "Mama anrufen");
            Start(saved);
            AssertSaved(saved);

            // A missing file must give an empty list and an empty file written anew.
            File.Delete("SavedAlerts.txt");
            Start();
            AssertSaved("");

            // Viele Einträge kommen alle und in ihrer Reihenfolge in die Liste, die das Fenster zugleich aufbaut.
            saved = string.Concat(Enumerable.Range(0, 1000).Select(n => Record("Eintrag " + n, Later, "")));
            Start(saved);
            AssertSaved(saved);
        }

        [Test]
        public void ColumnClickSortsAscendingThenDescending()
        {
            Start(Record("b", Later, "") + Record("C", Later, "") + Record("a", Later, ""));
            // Case is ignored: ordinal order would put C before a and b.
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.AreEqual("a b C", string.Join(" ", List.Items.Cast<ListViewItem>().Select(item => item.Text)));
            // A second click on the same column reverses the order.
            Raise(List, "OnColumnClick", new ColumnClickEventArgs(0));
            Assert.AreEqual("C b a", string.Join(" ", List.Items.Cast<ListViewItem>().Select(item => item.Text)));
        }

        [Test]
        public void InfoShowsTheProgramName()
        {
            Start();
            Click("MainMenuInfo");
            Assert.IsInstanceOf<InfoBox>(shown.Single());
            // The expected text is the ApplicationName setting at its default after Reset.
            Assert.AreEqual("ErinnereMich...", Field<Label>(shown[0], "lProgramName").Text);
        }

        [Test]
        public void EditChangesTheSelectedAlertAndCancelKeepsIt()
        {
            string other = Record("Anruf", Later, "Mama anrufen");
            Start(Record("Zahnarzt", Later, "Termin") + other);
            DateTime moved = new DateTime(2031, 1, 2, 9, 15, 30);
            string offered = null;
            // The answer first records what the dialog offers, which proves the selected alert was
            // handed to the edit settings before the dialog opened.
            answers.Enqueue(dialog =>
            {
                offered = Field<TextBox>(dialog, "tBEditName").Text + "|" + Field<RichTextBox>(dialog, "rTBEditMessage").Text;
                Field<TextBox>(dialog, "tBEditName").Text = "Arzt";
                Field<RichTextBox>(dialog, "rTBEditMessage").Text = "Neuer Termin";
                Field<DateTimePicker>(dialog, "dtpEditTime").Value = moved;
                Field<DateTimePicker>(dialog, "dtpEditDate").Value = moved;
                Field<Button>(dialog, "bOK").PerformClick();
            });
            List.Items[0].Selected = true;
            Click("LVMEditAlert");
            Assert.AreEqual("Zahnarzt|Termin", offered);
            // The edited alert keeps its first place with the picker's time and date; the other
            // record stays unchanged after it.
            string edited = Record("Arzt", moved, "Neuer Termin") + other;
            AssertSaved(edited);

            answers.Enqueue(dialog =>
            {
                Field<TextBox>(dialog, "tBEditName").Text = "Verworfen";
                Field<Button>(dialog, "bCancel").PerformClick();
            });
            // The row is still selected, so the same alert is offered again; Cancel must leave
            // list and file as after the first edit.
            Click("LVMEditAlert");
            // Two dialogs in total shows the second edit dialog really opened.
            Assert.AreEqual(2, shown.Count);
            AssertSaved(edited);
        }

        [Test]
        public void AlertsDueInTheSameSecondAllFireAndAreDeleted()
        {
            string sport = Record("Sport", Later, "");
            Start(Record("Zahnarzt", Later, "Termin") + Record("Anruf", Later, "Mama anrufen") + sport);
            answers.Enqueue(dialog => Field<Button>(dialog, "bOK").PerformClick());
            // Both alerts become due in the same second and must fire within one Tick, each in its
            // own dialog, in list order.
            MakeDue(List.Items[0]);
            MakeDue(List.Items[1]);
            Tick();
            // Dialog titles join the program name and the alert name.
            CollectionAssert.AreEqual(new[] { "ErinnereMich... - Zahnarzt", "ErinnereMich... - Anruf" }, shown.Select(dialog => dialog.Text));
            Assert.AreEqual("Termin", Field<TextBox>(shown[0], "tBMessage").Text);
            // Only the alert that was not made due remains.
            AssertSaved(sport);

            // Eine Sekunde ohne Tick: die Erinnerung darin kommt beim nächsten Tick.
            Thread.Sleep(1000);
            // Set to a second that has passed by the time Tick runs, so the window must also catch
            // alerts whose second it missed.
            MakeDue(List.Items[0]);
            Thread.Sleep(1000);
            Tick();
            // The third dialog meets an empty queue and is just closed; the alert is still
            // removed.
            Assert.AreEqual(3, shown.Count);
            AssertSaved("");
        }

        [Test]
        public void PostponedAlertIsSavedWithItsNewTimeAndTheNextStillFires()
        {
            Start(Record("Zahnarzt", Later, "Termin") + Record("Anruf", Later, "Mama anrufen"));
            // Postponed to 23:45 today; only the time picker is set, so the saved record must
            // carry this time and today's date.
            DateTime postponed = DateTime.Today.AddHours(23).AddMinutes(45);
            string savedWhenSecondFired = null;
            answers.Enqueue(dialog =>
            {
                Field<DateTimePicker>(dialog, "dtpPostponeTime").Value = postponed;
                Field<Button>(dialog, "bPostpone").PerformClick();
            });
            // Answers go in order: the first dialog is postponed, the second only reads the file
            // while it is open.
            answers.Enqueue(dialog =>
            {
                savedWhenSecondFired = File.ReadAllText("SavedAlerts.txt");
                dialog.Close();
            });
            MakeDue(List.Items[0]);
            MakeDue(List.Items[1]);
            Tick();
            Assert.AreEqual(2, shown.Count);
            string kept = Record("Zahnarzt", postponed, "Termin");
            // The second alert may still be in the file at that moment, but the first must already
            // carry its new time.
            StringAssert.StartsWith(kept, savedWhenSecondFired);
            // After its dialog closes the second alert is deleted, so only the postponed one
            // remains.
            AssertSaved(kept);
        }

        [Test]
        public void SettingsTakenInTheDialogOutlastBeendenAndCancelSavesNothing()
        {
            Start();
            answers.Enqueue(dialog =>
            {
                // Index 1 is the off choice in these boxes, as the asserts below show; Save must
                // store it at once.
                Field<ComboBox>(dialog, "AutoDelete").SelectedIndex = 1;
                Field<ComboBox>(dialog, "MessageDialogInForeground").SelectedIndex = 1;
                Field<Button>(dialog, "Save").PerformClick();
            });
            Click("MainMenuSettings");
            Assert.IsFalse(Settings.Default.MessageDialogInForeground);

            answers.Enqueue(dialog =>
            {
                // This change goes through Cancle, so ShowMessageDialog must keep its default
                // true.
                Field<ComboBox>(dialog, "ShowMessageDialog").SelectedIndex = 1;
                Field<Button>(dialog, "Cancle").PerformClick();
            });
            Click("TrayMenuSettings");
            Click("beendenToolStripMenuItem");
            // A new Settings instance reads the stored values, not the ones held in memory.
            Settings saved = new Settings();
            Assert.IsFalse(saved.AutoDeleteMessage);
            Assert.IsFalse(saved.MessageDialogInForeground);
            Assert.IsTrue(saved.ShowMessageDialog);
        }

        [Test]
        public void AddListsAndSavesTheNewAlertAndEmptiesTheFields()
        {
            string old = Record("Zahnarzt", Later, "Termin");
            Start(old);
            Field<TextBox>(form, "tBAlertName").Text = "Anruf";
            Field<DateTimePicker>(form, "dtpAlertTime").Value = Later;
            Field<DateTimePicker>(form, "dtpAlertDate").Value = Later;
            Field<RichTextBox>(form, "rTBAlertMessage").Text = "Mama anrufen";
            Field<Button>(form, "bAddAlert").PerformClick();
            AssertSaved(old + Record("Anruf", Later, "Mama anrufen"));
            Assert.AreEqual("", Field<TextBox>(form, "tBAlertName").Text + Field<RichTextBox>(form, "rTBAlertMessage").Text);
        }

        [Test]
        public void DeleteByMenuAndByKeyRemovesTheSelectedAlerts()
        {
            string kept = Record("Anruf", Later, "Mama anrufen");
            string sport = Record("Sport", Later, "");
            Start(Record("Zahnarzt", Later, "Termin") + kept + Record("Einkauf", Later, "Milch") + sport);
            List.Items[0].Selected = true;
            List.Items[2].Selected = true;
            Click("lVMIDelete");
            AssertSaved(kept + sport);

            List.Items[1].Selected = true;
            Raise(List, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            AssertSaved(kept);
        }

        [Test]
        public void ShowMessageOpensOnlyTheSelectedAlert()
        {
            Start(Record("Zahnarzt", Later, "Termin"));
            Click("lVMIShowMessage");
            Assert.AreEqual(0, shown.Count);

            List.Items[0].Selected = true;
            Click("lVMIShowMessage");
            Assert.AreEqual("Zahnarzt", shown.Single().Text);
            Assert.AreEqual("Termin", Field<TextBox>(shown[0], "tBMessage").Text);
        }

        [Test]
        public void SettingsDialogShowsTheSavedValuesAndSavesTheChosenOnes()
        {
            // Stored before Start, so the dialog must offer these rather than the defaults.
            Settings.Default.AutoDeleteMessage = false;
            Settings.Default.LoopSound = true;
            Settings.Default.FILE_SOUND = "/home/Klingel.wav";
            Settings.Default.Save();
            Start();
            string offered = null;
            answers.Enqueue(dialog =>
            {
                string[] boxes = { "StartWithWindows", "AutoDelete", "ShowMessageDialog", "MessageDialogInForeground", "SoundRepeat", "SoundFileSelect" };
                offered = string.Join(" ", boxes.Select(box => Field<ComboBox>(dialog, box).Text));
                Field<ComboBox>(dialog, "SoundRepeat").SelectedIndex = 1;
                // Zurück vom Standardton zum gespeicherten eigenen Ton.
                Field<ComboBox>(dialog, "SoundFileSelect").SelectedIndex = 0;
                // Choosing index 2 after 0 must bring back the stored path rather than ask for a
                // new one.
                Field<ComboBox>(dialog, "SoundFileSelect").SelectedIndex = 2;
                Field<Button>(dialog, "Save").PerformClick();
            });
            Click("MainMenuSettings");
            // The sound file is offered by file name only, while the full path stays stored.
            Assert.AreEqual("Nein Nein Nachrichten Fenster Ja Ja Klingel.wav", offered);
            Settings saved = new Settings();
            Assert.IsFalse(saved.LoopSound);
            Assert.AreEqual("/home/Klingel.wav", saved.FILE_SOUND);
        }

        [Test]
        public void BalloonTipAlarmOpensNoDialogAndKeepsTheAlert()
        {
            Settings.Default.ShowMessageDialog = false;
            Settings.Default.LoopSound = true;
            Settings.Default.Save();
            Start(Record("Zahnarzt", Later, "Termin"));
            // With the message dialog off, the due alert must open no dialog and stay in the list.
            MakeDue(List.Items[0]);
            Tick();
            Assert.AreEqual(0, shown.Count);
            Assert.AreEqual(1, List.Items.Count);
            // Ohne Fenster, das den Ton schließt, wird er nur einmal gespielt.
            Assert.AreEqual("play MediaFile", Field<string>(form, "_command"));
        }

        [Test]
        public void BeendenClosesSavesTheSettingsAndSetsTheAutostartValue()
        {
            const string runKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            string[] parts = runKey.Split('\\');
            // Den Run-Schlüssel wie unter Windows anlegen; was der Test anlegt, entfernt er wieder.
            string created = Enumerable.Range(1, parts.Length).Select(n => string.Join("\\", parts.Take(n)))
                .FirstOrDefault(key => Registry.LocalMachine.OpenSubKey(key) == null);
            // CreateSubKey also opens an existing key; created holds the topmost part that was
            // absent before, or null, so finally removes only what the test added. Example: if
            // only SOFTWARE\Microsoft exists, created is SOFTWARE\Microsoft\Windows.
            Registry.LocalMachine.CreateSubKey(runKey).Close();
            try
            {
                // True must write the ErinnereMich value under Run, false must leave none.
                foreach (bool autostart in new[] { true, false })
                {
                    Settings.Default.StartWithWindows = autostart;
                    Settings.Default.Save();
                    Start();
                    // Changed after Start and never saved by the test, so finding it in new
                    // Settings proves Exit saved the settings.
                    Settings.Default.EditMessageName = "gespeichert " + autostart;
                    Click("TrayMenuExit");
                    // Exit must dispose the window, not only hide it to the tray.
                    Assert.IsTrue(form.IsDisposed);
                    Assert.AreEqual("gespeichert " + autostart, new Settings().EditMessageName);
                    Assert.AreEqual(autostart, Registry.LocalMachine.OpenSubKey(runKey).GetValue("ErinnereMich") != null);
                }
            }
            finally
            {
                // False keeps the cleanup from throwing when no value was written.
                Registry.LocalMachine.OpenSubKey(runKey, true).DeleteValue("ErinnereMich", false);
                if (created != null)
                    Registry.LocalMachine.DeleteSubKeyTree(created);
            }
        }

        [Test]
        public void AutostartStartsMinimisedToTheTrayAndTheTrayIconShowsTheWindow()
        {
            Settings.Default.StartWithWindows = true;
            Settings.Default.Save();
            Start();
            // With autostart on the window starts hidden and out of the taskbar.
            Assert.IsFalse(form.Visible || form.ShowInTaskbar);
            // Double-clicking the tray icon must bring the window back in normal state.
            Raise(Field<NotifyIcon>(form, "TrayIcon"), "OnDoubleClick", EventArgs.Empty);
            Assert.IsTrue(form.Visible);
            Assert.AreEqual(FormWindowState.Normal, form.WindowState);
        }
    }
}
