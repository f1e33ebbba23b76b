using System.Windows.Forms;

namespace SyvoDex.Win
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            this.versionLabel.Text = "版本 " + Application.ProductVersion;
        }
    }
}
