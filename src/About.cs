/*
 * Fills the About dialog's two labels from the application's product name and version when it is
 * constructed.
 */
using System;
using System.Windows.Forms;

namespace iSN71xMRTUUtility
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
