/*
 * Edits one alert passed through the shared settings: the constructor fills the fields from the
 * EditMessage values and OK writes them back, so the caller sets them before showing the dialog
 * and reads them after OK.
 */
using System;
using System.Windows.Forms;

namespace RememberMe
{
    public partial class EditForm : Form
    {
        public EditForm()
        {
            InitializeComponent();
            tBEditName.Text = Properties.Settings.Default.EditMessageName;
            rTBEditMessage.Text = Properties.Settings.Default.EditMessageText;
            dtpEditTime.Value = Properties.Settings.Default.EditMessageTime;
            dtpEditDate.Value = Properties.Settings.Default.EditMessageDate;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.EditMessageName = tBEditName.Text;
            Properties.Settings.Default.EditMessageText = rTBEditMessage.Text;
            Properties.Settings.Default.EditMessageTime = dtpEditTime.Value;
            Properties.Settings.Default.EditMessageDate = dtpEditDate.Value;
            // ShowDialog returns OK only through this; Cancel closes with DialogResult.Cancel and
            // writes nothing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
