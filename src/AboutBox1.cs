/*
 * About dialog that shows the executing assembly's version number in a label.
 */
using System.Reflection;
using System.Windows.Forms;

namespace ItemEditor
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            // Comes after InitializeComponent, which sets up the form's designer controls.
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
