/*
 * Shows the stored settings in a dialog and writes the user's choices back. Load creates a
 * Properties.Settings instance and maps each boolean to a combo index, where index 0 ("Ja" or
 * "Nachrichten Fenster") means true and index 1 means false. Save_Click turns the selected item
 * text back into booleans, stores FilePath as the sound file, saves, and closes with DialogResult
 * OK. FilePath is shared state, set by the sound combo handler, the file dialog and Load.
 */
using System;
using System.Windows.Forms;

namespace RememberMe
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Written to FILE_SOUND by Save_Click; it stays empty until a sound selection or Load
        /// assigns it.
        /// </summary>
        private string FilePath = "";


        public SettingsForm()
        {
            InitializeComponent();
            openFileDialog1.Title = "ErinnereMich... - Sound Datei Auswählen";
            // Clears the name so the dialog opens without a preselected file.
            openFileDialog1.FileName = "";
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Must run first: every branch below reads mySettings, which this creates, and
            // Save_Click uses it later.
            LoadConfigSettings();

            // StartWithWindows
            if (mySettings.StartWithWindows)
                StartWithWindows.SelectedIndex = 0;
            else
                StartWithWindows.SelectedIndex = 1;

            // AutoDeleteMessage
            if (mySettings.AutoDeleteMessage)
                AutoDelete.SelectedIndex = 0;
            else
                AutoDelete.SelectedIndex = 1;

            // ShowMessageDialog
            if (mySettings.ShowMessageDialog)
                ShowMessageDialog.SelectedIndex = 0;
            else
                ShowMessageDialog.SelectedIndex = 1;

            // MessageDialogInForeground
            if (mySettings.MessageDialogInForeground)
                MessageDialogInForeground.SelectedIndex = 0;
            else
                MessageDialogInForeground.SelectedIndex = 1;

            // PlaySoundRepeat / LoopSound
            if (mySettings.LoopSound)
                SoundRepeat.SelectedIndex = 0;
            else
                SoundRepeat.SelectedIndex = 1;

            // Sound-Pfad
            if (mySettings.FILE_SOUND == "AlertSound1.mp3")
                SoundFileSelect.SelectedIndex = 0;
            else
            {
                // Setting SelectedIndex to 2 below fires SoundFileSelect_SelectedIndexChanged,
                // whose case 2 assigns this same path again; index 0 above makes that handler set
                // the default name instead.
                FilePath = mySettings.FILE_SOUND;
                SoundFileSelect.Items.Add(System.IO.Path.GetFileName(mySettings.FILE_SOUND));
                // Index 2 is the file name added on the line above, after "Default" and "Eigener".
                SoundFileSelect.SelectedIndex = 2;
            }

            // PlaySound
            SoundActived.Checked = mySettings.AlerWithSound;
        }

        private void LoadConfigSettings()
        {
            // Load reads this instance and Save_Click writes it; the designer bindings on the
            // sound controls use Settings.Default instead.
            mySettings = new Properties.Settings();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            
            // Compares item text, so the strings here must match the designer's combo items
            // exactly; any other text gives false.
            mySettings.StartWithWindows = (StartWithWindows.SelectedItem.ToString() == "Ja") ? true : false;
            mySettings.AutoDeleteMessage = (AutoDelete.SelectedItem.ToString() == "Ja") ? true : false;
            mySettings.ShowMessageDialog = (ShowMessageDialog.SelectedItem.ToString() == "Nachrichten Fenster") ? true : false;
            mySettings.MessageDialogInForeground = (MessageDialogInForeground.SelectedItem.ToString() == "Ja") ? true : false;
            mySettings.LoopSound = (SoundRepeat.SelectedItem.ToString() == "Ja") ? true : false;
            mySettings.FILE_SOUND = FilePath;
            mySettings.AlerWithSound = SoundActived.Checked;
            mySettings.Save();
            // OK lets the caller tell a saved close from Cancle_Click, which closes without
            // saving.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ShowMessageDialog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The foreground choice only applies to the message window, so it is disabled when
            // balloon tips are chosen.
            MessageDialogInForeground.Enabled = (ShowMessageDialog.SelectedItem.ToString() == "Nachrichten Fenster") ? true : false;
        }

        private void SoundFileSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (SoundFileSelect.SelectedIndex)
            {
                case 0:
                    FilePath = @"AlertSound1.mp3";
                    break;
                case 1: //customsound
                    // FilePath changes only if the user confirms a file in openFileDialog1_FileOk;
                    // cancelling keeps the previous path.
                    openFileDialog1.ShowDialog();
                    break;
                case 2: // gespeicherter eigener Sound
                    FilePath = mySettings.FILE_SOUND;
                    break;
                default:
                    break;
            }
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FilePath = openFileDialog1.FileName;
        }

        private void Cancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
