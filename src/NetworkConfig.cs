using System;
using System.Windows.Forms;

namespace iSN71xMRTUUtility
{
    /// <summary>
    /// Writes IP, mask and gateway to the device, which is reached at the address in the IP box.
    /// </summary>
    public partial class NetworkConfig : Form
    {
        private const int DEVICE_PORT = 57188;
        private DevicePar DP;
        private TCPSocket TCPSoc;

        public NetworkConfig(string IPAddress, DevicePar DP, TCPSocket TCPSoc)
        {
            InitializeComponent();
            this.DP = DP;
            this.TCPSoc = TCPSoc;
            txtIP.Text = IPAddress;
            txtGateway.Text = IPAddress;
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (!TCPSoc.Connect(txtIP.Text, DEVICE_PORT))
            {
                lblResult.Text = "Can't connect to " + txtIP.Text + "!";
                return;
            }
            TCPSoc.Send("IP=" + txtIP.Text + ",MASK=" + txtMask.Text + ",GATEWAY=" + txtGateway.Text + "\r\n");
            lblResult.Text = TCPSoc.ReceiveLine();
            TCPSoc.Close();
        }
    }
}
