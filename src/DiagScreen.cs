/*
 * Polls one module's channels on a one-second timer and shows each reading in a grid. Load adds
 * one row per channel, chosen by module name. It then opens the port with the scan's settings and
 * starts the timer only if the open succeeded. Each tick sends a Modbus function 0x04 read, checks
 * the reply's CRC and fills the Value and Ch Status cells. Closing stops the timer and closes the
 * port, so the port stays held for as long as the dialog is open.
 */
using System;
using System.Windows.Forms;

namespace iSN71xMRTUUtility
{
    /// <summary>
    /// Reads a module's channels once a second over the COM port the scan found it on.
    /// </summary>
    public partial class DiagScreen : Form
    {
        private DevicePar DP;
        private Crc16 mCrc16 = new Crc16();

        public DiagScreen(DevicePar DP)
        {
            InitializeComponent();
            this.DP = DP;
        }

        private void DiagScreen_Load(object sender, EventArgs e)
        {
            if (DP.ModuleName == "iSN-713-MRTU")
            {
                dgvData.Rows.Add("1", "X-axis", "", "");
                dgvData.Rows.Add("2", "Y-axis", "", "");
                dgvData.Rows.Add("3", "Z-axis", "", "");
            }
            else
            {
                dgvData.Rows.Add("1", "Single axis", "", "");
            }

            // DataFormat indexes N,8,1 through E,8,2, so parity is DataFormat / 2 and the stop bits
            // DataFormat % 2 * 2, the values the scan passes for the same index.
            if (UART_NET.UART.Get_Com_Status(DP.ComPort) != 0
                || UART_NET.UART.Open_Com(DP.ComPort, DP.Baudrate, 8, (byte)(DP.DataFormat / 2), (byte)(DP.DataFormat % 2 * 2)) > 0)
            {
                MessageBox.Show("Can't open COM" + Convert.ToString(DP.ComPort) + "!", "Error", MessageBoxButtons.OK);
                return;
            }
            timerPoll.Start();
        }

        /// <summary>
        /// Reads one input register per channel from register 3 with a function 0x04 request.
        /// </summary>
        private void timerPoll_Tick(object sender, EventArgs e)
        {
            // The row count set in Load is also the register count: three for a 713, one for any
            // other module.
            byte channels = (byte)dgvData.Rows.Count;
            byte[] tx_buf = new byte[] { DP.Address, 0x04, 0x00, 0x03, 0x00, channels, 0, 0 };
            byte[] rx_buf = new byte[255];
            ushort rx_actual_len = 0;
            // The reply holds address, function, byte count, two bytes per register and two CRC
            // bytes, so three channels give 3*2+5 = 11.
            ushort rx_expect_len = (ushort)(channels * 2 + 5);

            byte[] crc = BitConverter.GetBytes(mCrc16.Start(tx_buf, 0, 6));
            tx_buf[6] = crc[0];
            tx_buf[7] = crc[1];

            bool ok = UART_NET.UART.Send_Binary(DP.ComPort, tx_buf, (short)tx_buf.Length) > 0
                && UART_NET.UART.Receive_Binary(DP.ComPort, rx_buf, (ushort)DP.Timeout, rx_expect_len, ref rx_actual_len) == 0;
            if (ok)
            {
                // This check runs only when Receive_Binary returned 0, and it covers every byte
                // except the two trailing CRC bytes.
                crc = BitConverter.GetBytes(mCrc16.Start(rx_buf, 0, rx_expect_len - 2));
                ok = rx_buf[rx_expect_len - 2] == crc[0] && rx_buf[rx_expect_len - 1] == crc[1];
            }

            for (int ch = 0; ch < channels; ch++)
            {
                DataGridViewRow row = dgvData.Rows[ch];
                // Values are big-endian register pairs, so bytes 0x01 0x54 read as 340. On failure
                // the old value stays and only the status changes.
                if (ok)
                    row.Cells[MainForm.IDX_COLUMN_VALUE].Value = Convert.ToString((rx_buf[3 + ch * 2] << 8) + rx_buf[4 + ch * 2]);
                row.Cells[MainForm.IDX_COLUMN_CH_STATUS].Value = ok ? "OK" : "No response";
            }
        }

        private void DiagScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerPoll.Stop();
            UART_NET.UART.Close_Com(DP.ComPort);
        }
    }
}
