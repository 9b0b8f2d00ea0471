using System;
using System.Windows.Forms;

namespace RememberMe
{
    public partial class MessageDialog : Form
    {
        public MessageDialog()
        {
            InitializeComponent();
            this.Text = Properties.Settings.Default.MessageDialogText;
            tBMessage.Text = Properties.Settings.Default.MessageDialogMessage;
            dtpPostponeTime.Value = DateTime.Now.AddMinutes(5);
        }

        private void bPostpone_Click(object sender, EventArgs e)
        {
            // Nur beim Verschieben wird MessageDialogTime geschrieben; eine geänderte Zeit
            // ist für den Aufrufer die neue Zeit der Erinnerung.
            Properties.Settings.Default.MessageDialogTime = dtpPostponeTime.Value;
            this.Close();
        }
    }
}
