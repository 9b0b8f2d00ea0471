using System.Windows.Forms;

namespace RememberMe
{
    public partial class InfoBox : Form
    {
        public InfoBox()
        {
            InitializeComponent();
            lProgramName.Text = Properties.Settings.Default.ApplicationName;
            lVersion.Text = "Version " + GetType().Assembly.GetName().Version;
        }
    }
}
