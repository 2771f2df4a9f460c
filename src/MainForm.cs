/*
 * Scans a serial port for vibration sensor modules and lets the user open a diagnostic screen for
 * one that answered. The scan walks each selected baud rate and data format, reopens the port for
 * each pair, sends a Modbus RTU request to every address in the chosen range, and adds a grid row
 * for each CRC-valid reply whose module code is 711 or 713. The diagnostic handler later turns
 * that row text back into a DevicePar, so the scan's formatting and that parsing must agree. A
 * separate parser splits ASCII reply text into device network fields or SSID, RSSI and SECU lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

using System.Net.Sockets;

namespace iSN71xMRTUUtility
{
    /// <summary>
    /// Main window: the device grid, the scan controls, and entry points to the port options,
    /// diagnostic and network configuration dialogs.
    /// </summary>
    public class MainForm : Form
    {
        

        #region Class Constants

        public static int IDX_COLUMN_CHANNEL = 0;
        public static int IDX_COLUMN_TYPE = 1;
        public static int IDX_COLUMN_VALUE = 2;
        public static int IDX_COLUMN_CH_STATUS = 3;
        public static int NUM_DATACOLUMN = 4;
        /// <summary>
        /// Caps the SSID, RSSI and SECU arrays and srhBuffer, and ReceiveUDPSearch clamps the
        /// reported SSID count to it, so copies into those arrays stay in bounds.
        /// </summary>
        private const int SEARCH_BUFFER_SIZE = 20;

        #endregion

        #region DllImports
        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why AllocConsole returned false.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool AllocConsole();
        [DllImport("Kernel32", EntryPoint = "FreeConsole")]
        public static extern void FreeConsole();
        #endregion


        #region variable assignment

        public int DO_Value = -1;
        /// <summary>
        /// Backs dgvDeviceList through data binding. Each scan clears it and adds one row per
        /// module found, so the grid shows only the latest scan.
        /// </summary>
        public readonly DataTable mDataTable = new DataTable();
        public Crc16 mCrc16;
        public TcpSocketHoster mTcpSocketHoster;

        public string NAME;
        public string ALIAS;
        public string LOCK;
        public string DHCP;
        public string IP;
        public string MASK;
        public string GATEWAY;
        public string MAC;
        public string MBID;
        /// <summary>
        /// The three arrays are filled in parallel by ReceiveUDPSearch, so index j in each
        /// describes the same entry. Slots past the latest count keep values from earlier replies.
        /// </summary>
        public string[] tmpSSID = new string[SEARCH_BUFFER_SIZE];
        public string[] tmpRSSI = new string[SEARCH_BUFFER_SIZE];
        public string[] tmpSECU = new string[SEARCH_BUFFER_SIZE];
        private TUdpSocketHoster mTUdpSocketHoster;
        private UDPPacketBuffer mUDPPacketBuffer;
        private int SSIDNum = 0;
        /// <summary>
        /// Polled by the scan loop after each address. The stop and diagnostic handlers set it, and
        /// they can run mid-scan only because the loop calls Application.DoEvents.
        /// </summary>
        public bool StopScan = false;
        /// <summary>
        /// A single instance reused for every diagnostic screen and passed to NetworkConfig, so
        /// fields not set by the latest call keep earlier values.
        /// </summary>
        private DevicePar DP = new DevicePar();
        private TCPSocket TCPSoc = new TCPSocket();
        /// <summary>
        /// Shared port settings read by the scan and the diagnostic path and handed to the port
        /// options dialog. The scan writes defaults back into it when fields are zero or nothing is
        /// selected.
        /// </summary>
        private COMPar COM = new COMPar();
        private NetworkConfig FormNetworkConfig;
        private DiagScreen FormDiagScreen;
        private PublicFun PubFun;
        private byte[][] srhBuffer;
        private ComportOption FormComportOption;
        #endregion

        public void AddMenuItemForTester(int itemCount, string ipAddress)
        {
        }

        private void AdapterEvent(object sender, EventArgs e)
        {            
        }
        #region Main Form operations
        /// <summary>
        /// Only builds the controls. Runtime objects and grid columns are set up in MainForm_Load,
        /// which runs after the handle is created.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

            PubFun = new PublicFun();
            ASCIIEncoding asciiEncode = new ASCIIEncoding();

            mTcpSocketHoster = new TcpSocketHoster(0);
            mTUdpSocketHoster = new TUdpSocketHoster(54321);

            // The ASCII command bytes are packaged with the broadcast address and port 57188 for
            // the UDP helper.
            byte[] wbuf = asciiEncode.GetBytes("LANNOTRA7188E,00\r");
            mUDPPacketBuffer = new UDPPacketBuffer(
                    wbuf
                    , "255.255.255.255", 57188);

            // Column order matters: the grid widths below and btnDiagnostic_Click read cells by
            // position, 0 module, 1 address, 2 baud rate, 3 format.
            mDataTable.Columns.Add("Module", typeof(string));
            mDataTable.Columns.Add("Address", typeof(string));
            mDataTable.Columns.Add("Baud Rate", typeof(string));
            mDataTable.Columns.Add("Format", typeof(string));
            mDataTable.Columns.Add("Description", typeof(string));
            

            srhBuffer = new byte[SEARCH_BUFFER_SIZE][];

            // Binding auto-generates the grid columns from mDataTable, so the width settings must
            // come after this line.
            dgvDeviceList.DataSource = mDataTable;

            dgvDeviceList.Columns[4].Width = 330;
            dgvDeviceList.Columns[3].Width = 110;
            dgvDeviceList.Columns[2].Width = 110;
            dgvDeviceList.Columns[1].Width = 100;
            dgvDeviceList.Columns[0].Width = 100;

            btnDiagnostic.Enabled = false;

            //Prohibit ordering
            for (int i = 0; i < dgvDeviceList.Columns.Count; i++)
            {
                // With sorting off, header clicks cannot reorder rows, so grid order matches the
                // scan order.
                dgvDeviceList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        #endregion

        #region Clear ARP
        public void ClearARP()
        {

            // Runs a batch file from the application folder with no console window. The using
            // block releases the Process object without waiting for the batch to finish.
            string batchFile = Application.StartupPath + "\\cARP.bat";
            ProcessStartInfo startInfo = new ProcessStartInfo(batchFile);


            using (Process process = new Process())
            {
                process.StartInfo = startInfo;
                process.StartInfo.CreateNoWindow = true;
                process.Start();

            }
        }
        #endregion

        #region Scan

        /// <summary>
        /// Runs the whole scan on the UI thread. It calls Application.DoEvents so the grid,
        /// progress bar and stop button stay responsive, and it disables the start button until it
        /// returns so a scan cannot start twice.
        /// </summary>
        public void btnStartScan_Click(object sender, EventArgs e)
        {
            byte tx_len = 0;
            byte[] tx_buf = new byte[32];

            byte[] rx_buf = new byte[255];
            byte[] crc_bytes = new byte[2];
            ushort rx_len = 0, rx_actual_len = 0;
            bool port_opened = false;
            byte j = 0, k = 0, i = 0;
            UInt32 baudrate = 0;
            byte dataBits = 0, stopBits = 0, parity = 0;
            byte rx_expect_len = 0;
            byte BytesPerRegister = 2;
            int modID = 0;
            byte BaudrateCount = 0, DataFormatCount = 0;
            int TotalNumbers = 0;
            bool f_open = false;
            int k1 = 0;
            string dataFormat = "N,8,1";
            string description = "Three-axis vibration sensor module";
            string moduleName = "iSN-711-MRTU";
            bool abort = false;

            mCrc16 = new Crc16();
            StopScan = false;
            btnStartScan.Enabled = false;
            // Clear
            mDataTable.Clear();

            // Zero means unset, so the scan falls back to a 200 timeout and port 1.
            if (COM.Timeout == 0)
                COM.Timeout = 200;
            if (COM.ComPort == 0)
                COM.ComPort = 1;

            // count selected baud rates
            for (j = 0; j < 5; j++)
            {
                if (COM.Baudrate[j] == 1)
                    BaudrateCount++;
            }
            // With no baud rate selected, indexes 0 and 4 (9600 and 115200) are chosen. They are
            // written back into COM, so they stay selected for later scans.
            if (BaudrateCount == 0)
            {
                COM.Baudrate[0] = 1;
                COM.Baudrate[4] = 1;
                BaudrateCount = 2;
            }

            // count selected data formats
            for (k = 0; k < 6; k++)
            {
                if (COM.DataFormat[k] == 1)
                    DataFormatCount++;
            }
            if (DataFormatCount == 0)
            {
                COM.DataFormat[0] = 1;
                DataFormatCount = 1;
            }

            // One step per address per baud and format pair, plus 700 for each reopen wait, since
            // only the first pair skips it. Example: 2 baud rates, 1 format, addresses 1 to 247
            // gives 2*1*247 + (2*1-1)*700 = 1194.
            TotalNumbers = BaudrateCount * DataFormatCount * (decimal.ToByte(UpDownEndAddress.Value) - decimal.ToByte(UpDownStartAddress.Value) + 1) + (BaudrateCount * DataFormatCount - 1) * 700;
            progressBar.Visible = true;
            progressBar.Minimum = 1;
            progressBar.Maximum = TotalNumbers;
            progressBar.Value = 1;
            progressBar.Step = 1;

            //search need set value match with utility
            for (j = 0; j < 5 && !abort; j++)
            {
                if (COM.Baudrate[j] != 1)
                    continue;

                // Index j fixes the order 9600, 19200, 38400, 57600, 115200, matching the five
                // selection flags in COM.Baudrate.
                if (j == 0)
                    baudrate = 9600;
                else if (j == 1)
                    baudrate = 19200;
                else if (j == 2)
                    baudrate = 38400;
                else if (j == 3)
                    baudrate = 57600;
                else if (j == 4)
                    baudrate = 115200;
                else
                    baudrate = 9600;

                for (k = 0; k < 6 && !abort; k++)
                {
                    if (COM.DataFormat[k] != 1)
                        continue;

                    // Index k fixes the format order N,8,1 through E,8,2. parity is 0, 1 or 2
                    // for none, odd or even, and stopBits is 0 or 2 for one or two stop bits.
                    // btnDiagnostic_Click maps the text back to these same indexes, so both lists
                    // must stay in step.
                    if (k == 0)
                    {
                        dataBits = 8;
                        parity = 0;
                        stopBits = 0;
                        dataFormat = "N,8,1";
                    }
                    else if (k == 1)
                    {
                        dataBits = 8;
                        parity = 0;
                        stopBits = 2;
                        dataFormat = "N,8,2";
                    }
                    else if (k == 2)
                    {
                        dataBits = 8;
                        parity = 1;
                        stopBits = 0;
                        dataFormat = "O,8,1";
                    }
                    else if (k == 3)
                    {
                        dataBits = 8;
                        parity = 1;
                        stopBits = 2;
                        dataFormat = "O,8,2";
                    }
                    else if (k == 4)
                    {
                        dataBits = 8;
                        parity = 2;
                        stopBits = 0;
                        dataFormat = "E,8,1";
                    }
                    else if (k == 5)
                    {
                        dataBits = 8;
                        parity = 2;
                        stopBits = 2;
                        dataFormat = "E,8,2";
                    }

                    // A status of zero is taken as the port being free to open. Any other status
                    // aborts the scan with an error.
                    if (UART_NET.UART.Get_Com_Status(COM.ComPort) == 0)
                    {
                        // wait before reopening the port with new settings
                        if (f_open)
                        {
                            // From the second pair on, waits 700 x 10 ms before reopening with new
                            // settings, stepping the bar once per sleep to match the 700 counted
                            // in TotalNumbers.
                            for (k1 = 0; k1 < 700; k1++)
                            {
                                System.Threading.Thread.Sleep(10);
                                progressBar.PerformStep();
                            }
                        }
                        // A nonzero result from Open_Com is treated as failure.
                        rx_len = UART_NET.UART.Open_Com(COM.ComPort, baudrate, dataBits, parity, stopBits);
                        f_open = true;
                        if (rx_len > 0)
                        {
                            MessageBox.Show("Can't open COM" + Convert.ToString(COM.ComPort) + "!", "Error", MessageBoxButtons.OK);
                            abort = true;
                            break;
                        }
                        port_opened = true;
                    }
                    else
                    {
                        MessageBox.Show("Can't open COM" + Convert.ToString(COM.ComPort) + "!", "Error", MessageBoxButtons.OK);
                        abort = true;
                        break;
                    }

                    // Start and end are limited to 1..247 in the designer, so the byte counter
                    // reaches at most 248 and cannot wrap back to 0.
                    for (i = decimal.ToByte(UpDownStartAddress.Value); i <= decimal.ToByte(UpDownEndAddress.Value); i++)
                    {
                        // Six-byte Modbus RTU frame: slave address i, function 0x04, start
                        // register 0x0002, register count 0x0001. The two CRC bytes follow it.
                        tx_len = 6;
                        tx_buf[0] = i;
                        tx_buf[1] = 0x04;
                        tx_buf[2] = 0x00;
                        tx_buf[3] = 0x02;
                        tx_buf[4] = 0x00;
                        tx_buf[5] = 0x01;
                        // The CRC bytes are stored in the order BitConverter returns them, and the
                        // reply check below compares in that same order, so both sides agree.
                        crc_bytes = BitConverter.GetBytes(mCrc16.Start(tx_buf, 0, tx_len));
                        tx_buf[tx_len] = crc_bytes[0];
                        tx_buf[tx_len + 1] = crc_bytes[1];

                        // Send_Binary returning zero is treated as a failed send. The port is
                        // closed and the scan ends.
                        rx_len = UART_NET.UART.Send_Binary(COM.ComPort, tx_buf, Convert.ToInt16(tx_len + 2));
                        if (rx_len == 0)
                        {
                            MessageBox.Show("Search failed !");

                            if (port_opened)
                                UART_NET.UART.Close_Com(COM.ComPort);
                            abort = true;
                            break;
                        }

                        // CLEAR
                        Array.Clear(rx_buf, 0, rx_buf.Length);

                        // Reply length is address, function, byte count, two bytes per register,
                        // and two CRC bytes: 1 * 2 + 5 = 7.
                        rx_expect_len = (byte)(tx_buf[5] * BytesPerRegister + 5);

                        // A zero result means the expected bytes arrived within COM.Timeout. Any
                        // other result, including no answer, skips the address quietly.
                        rx_len = UART_NET.UART.Receive_Binary(COM.ComPort, rx_buf, (ushort)COM.Timeout, rx_expect_len, ref rx_actual_len);

                        if (rx_len == 0)
                        {
                            // The CRC is recomputed over the first five reply bytes and compared
                            // with the last two. A mismatch drops the reply without a row.
                            crc_bytes = BitConverter.GetBytes(mCrc16.Start(rx_buf, 0, rx_expect_len - 2));

                            if (rx_buf[rx_expect_len - 2] == crc_bytes[0] && rx_buf[rx_expect_len - 1] == crc_bytes[1])
                            {
                                // The register value is big-endian in bytes 3 and 4. Example:
                                // 0x02, 0xC7 gives 2*256 + 199 = 711, and 0x02, 0xC9 gives 713.
                                modID = (rx_buf[3] << 8) + rx_buf[4];
                                if (modID == 711 || modID == 713)
                                {
                                    if (modID == 711)
                                    {
                                        description = "Single axis vibration sensor module";
                                        moduleName = "iSN-711-MRTU";
                                    }
                                    else if (modID == 713)
                                    {
                                        description = "Three-axis vibration sensor module";
                                        moduleName = "iSN-713-MRTU";
                                    }
                                    // Address and baud rate are stored as text, and
                                    // btnDiagnostic_Click converts them back with Convert.ToByte
                                    // and Convert.ToUInt32.
                                    mDataTable.Rows.Add(new object[] { moduleName, Convert.ToString(i), Convert.ToString(baudrate), dataFormat, description });
                                    Application.DoEvents();
                                }
                                Application.DoEvents();
                            }
                        }
                        Application.DoEvents();
                        progressBar.PerformStep();

                        // Checked after each address, so a stop takes effect within one timeout.
                        if (StopScan)
                        {
                            abort = true;
                            break;
                        }
                    }

                    // On abort the inner break leaves the port open. The outer loop's !abort test
                    // ends the scan, and the close after the loops releases the port.
                    if (abort)
                        break;

                    // Closed after each pair so the next pair can reopen the port with its own
                    // settings.
                    if (port_opened)
                    {
                        UART_NET.UART.Close_Com(COM.ComPort);
                        port_opened = false;
                    }
                }
            }

            // Catches abort exits that broke out while the port was still open.
            if (port_opened)
            {
                UART_NET.UART.Close_Com(COM.ComPort);
            }

            btnStartScan.Enabled = true;
        }

        #endregion

        #region Menu Event

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {


            this.Close();

        }

        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About aboutForm = new About();
            aboutForm.ShowDialog();

        }

        #endregion

        #region Event
        /// <summary>
        /// Clicking any cell acts like the diagnostic button for the current row.
        /// </summary>
        private void dgvDeviceList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            btnDiagnostic_Click(sender, e);
        }

        /// <summary>
        /// Returns 1 for a device reply whose NAME starts with WF or WFM, after filling NAME
        /// through MBID. Returns 2 for a reply carrying SSID lists, after filling the three arrays.
        /// Returns 0 for anything else.
        /// </summary>
        public int ReceiveUDPSearch(byte[] rxbuf)
        {

            string strInput = Encoding.ASCII.GetString(rxbuf);
            string[] strArray1, strArray2, strArray3, strArray4, strArray5 ,strArray6,
                strArray7,strArray8,strArray9,strArray10,strArray11,strArray12,strArray13,strArray14,
                strArray15,strArray16;
            int i, j, k;

            // If the text contains no NAME= key, piece 0 is the whole text, fails the prefix test,
            // and control falls to the SSID branch.
            strArray1 = strInput.Split(new[] { "NAME=" }, StringSplitOptions.RemoveEmptyEntries);

            if (strArray1[0] != "LANNOTRA7188E,80,") // UDP search 
            {
                strArray1 = strInput.Split(new[] { "SSIDNum=" }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray1[0] == "LANNOTRA7188E,60,")
                {
                    strArray2 = strArray1[1].Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    // The reported count is clamped to 0..SEARCH_BUFFER_SIZE. Example: SSIDNum=25;
                    // gives 20, and a negative number gives 0.
                    SSIDNum = Math.Max(0, Math.Min(Convert.ToInt32(strArray2[0]), SEARCH_BUFFER_SIZE));

                    strArray1 = strInput.Split(new[] { "SSID=" }, StringSplitOptions.RemoveEmptyEntries);
                    strArray2 = strArray1[1].Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    // Copies stop at the smaller of the clamped count and the number of
                    // semicolon-separated items present.
                    for (j = 0; j < SSIDNum && j < strArray2.Length; j++)
                    {
                        tmpSSID[j] = strArray2[j];
                    }

                    strArray1 = strInput.Split(new[] { "RSSI=" }, StringSplitOptions.RemoveEmptyEntries);
                    strArray2 = strArray1[1].Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    for (k = 0; k < SSIDNum && k < strArray2.Length; k++)
                    {
                        tmpRSSI[k] = strArray2[k];
                    }

                    strArray1 = strInput.Split(new[] { "SECU=" }, StringSplitOptions.RemoveEmptyEntries);
                    strArray2 = strArray1[1].Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    for (i = 0; i < SSIDNum && i < strArray2.Length; i++)
                    {
                        tmpSECU[i] = strArray2[i];
                    }

                    return 2;
                }
                return 0;

            }
            else
            {

                // Each field is the text after its KEY= marker, cut at the next comma.
                strArray2 = strArray1[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                NAME = strArray2[0];

                // Only the part of NAME before the first hyphen is tested. Example: WFM-xyz
                // passes, while AB-WF returns 0 before any other field is set.
                strArray3 = NAME.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                if (strArray3[0] != "WF" && strArray3[0] != "WFM")
                {
                    return 0;
                }


                strArray1 = strInput.Split(new[] { "ALIAS=" }, StringSplitOptions.RemoveEmptyEntries);
                strArray2 = strArray1[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                ALIAS = strArray2[0];

                strArray4 = strInput.Split(new[] { "LOCK=" }, StringSplitOptions.RemoveEmptyEntries);
                strArray5 = strArray4[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                LOCK = strArray5[0];

                strArray6 = strInput.Split(new[] { "DHCP=" }, StringSplitOptions.RemoveEmptyEntries);
                strArray7 = strArray6[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                DHCP = strArray7[0];

                strArray8 = strInput.Split(new[] { "IP=" }, StringSplitOptions.RemoveEmptyEntries);
                strArray9 = strArray8[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                IP = strArray9[0];

                strArray10 = strInput.Split(new[] { "MASK=" }, StringSplitOptions.RemoveEmptyEntries);
                strArray11 = strArray10[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                MASK = strArray11[0];

                strArray12 = strInput.Split(new[] { "GATEWAY=" }, StringSplitOptions.RemoveEmptyEntries);
                strArray13 = strArray12[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                GATEWAY = strArray13[0];

                strArray14 = strInput.Split(new[] { "MAC=" }, StringSplitOptions.RemoveEmptyEntries);
                strArray15 = strArray14[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                MAC = strArray15[0];

                strArray16 = strInput.Split(new[] { "MBID=" }, StringSplitOptions.RemoveEmptyEntries);
                // MBID is the last field, so it is cut at the CRLF instead of a comma.
                strArray2 = strArray16[1].Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                MBID = strArray2[0];

                return 1;
            }
        }


        #endregion

        private void btn_ComportOption_Click(object sender, EventArgs e)
        {
            FormComportOption = new ComportOption(COM);
            FormComportOption.Text = "Comport Option ";
            FormComportOption.ShowDialog();
        }

        /// <summary>
        /// This handler and the next keep End &gt;= Start by raising End. Example: Start 10 with
        /// End 5 sets End to 10. Setting End fires this handler once more, and that second call
        /// finds nothing to change.
        /// </summary>
        private void UpDownEndAddress_ValueChanged(object sender, EventArgs e)
        {
            if (UpDownEndAddress.Value < UpDownStartAddress.Value)
                UpDownEndAddress.Value = UpDownStartAddress.Value;
        }

        private void UpDownStartAddress_ValueChanged(object sender, EventArgs e)
        {
            if (UpDownEndAddress.Value < UpDownStartAddress.Value)
                UpDownEndAddress.Value = UpDownStartAddress.Value;

        }

        private void btnStopScan_Click(object sender, EventArgs e)
        {
            StopScan = true;
        }

        /// <summary>
        /// Sets StopScan and closes the port before opening the diagnostic screen, so a running
        /// scan ends and the screen can use the port.
        /// </summary>
        private void btnDiagnostic_Click(object sender, EventArgs e)
        {
            StopScan = true;
            UART_NET.UART.Close_Com(COM.ComPort);

            if (dgvDeviceList.CurrentRow == null)
                return;

            // The 711 and 713 blocks differ only in the module name and title. Both rebuild DP
            // from the selected row's text cells.
            if (dgvDeviceList.CurrentRow.Cells[0].Value.ToString().Equals("iSN-711-MRTU"))
            {
                DP.ModuleName = "iSN-711-MRTU";
                DP.ComPort = COM.ComPort;
                DP.Timeout = COM.Timeout;
                DP.Address = Convert.ToByte(dgvDeviceList.CurrentRow.Cells[1].Value.ToString());
                string tmp = dgvDeviceList.CurrentRow.Cells[2].Value.ToString();
                DP.Baudrate = Convert.ToUInt32(tmp);

                tmp = dgvDeviceList.CurrentRow.Cells[3].Value.ToString();
                // The format text maps back to the scan's index k, 0 to 5. Text matching none of
                // them leaves DP.DataFormat at its previous value.
                if (tmp.Equals("N,8,1"))
                    DP.DataFormat = 0;
                else if (tmp.Equals("N,8,2"))
                    DP.DataFormat = 1;
                else if (tmp.Equals("O,8,1"))
                    DP.DataFormat = 2;
                else if (tmp.Equals("O,8,2"))
                    DP.DataFormat = 3;
                else if (tmp.Equals("E,8,1"))
                    DP.DataFormat = 4;
                else if (tmp.Equals("E,8,2"))
                    DP.DataFormat = 5;

                // ShowDialog blocks until the screen closes, and only then is the 713 check below
                // reached.
                FormDiagScreen = new DiagScreen(DP);
                FormDiagScreen.Text = "iSN-711-MRTU Diagnostic Screen, Address:" + DP.Address.ToString();
                FormDiagScreen.ShowDialog();
            }

            if (dgvDeviceList.CurrentRow.Cells[0].Value.ToString().Equals("iSN-713-MRTU"))
            {
                DP.ModuleName = "iSN-713-MRTU";
                DP.ComPort = COM.ComPort;
                DP.Timeout = COM.Timeout;
                DP.Address = Convert.ToByte(dgvDeviceList.CurrentRow.Cells[1].Value.ToString());
                string tmp = dgvDeviceList.CurrentRow.Cells[2].Value.ToString();
                DP.Baudrate = Convert.ToUInt32(tmp);

                tmp = dgvDeviceList.CurrentRow.Cells[3].Value.ToString();
                if (tmp.Equals("N,8,1"))
                    DP.DataFormat = 0;
                else if (tmp.Equals("N,8,2"))
                    DP.DataFormat = 1;
                else if (tmp.Equals("O,8,1"))
                    DP.DataFormat = 2;
                else if (tmp.Equals("O,8,2"))
                    DP.DataFormat = 3;
                else if (tmp.Equals("E,8,1"))
                    DP.DataFormat = 4;
                else if (tmp.Equals("E,8,2"))
                    DP.DataFormat = 5;

                FormDiagScreen = new DiagScreen(DP);
                FormDiagScreen.Text = "iSN-713-MRTU Diagnostic Screen, Address:" + DP.Address.ToString();
                FormDiagScreen.ShowDialog();
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
        }


        private void btnWriteDefault_Click(object sender, EventArgs e)
        {


            // Opens the network configuration dialog with a fixed IP string and the same DP and
            // TCPSoc instances this form holds.
            FormNetworkConfig = new NetworkConfig("192.168.255.1",DP,TCPSoc);
            FormNetworkConfig.ShowDialog();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvDeviceList;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.Button btnDiagnostic;
        private System.Windows.Forms.ToolStripMenuItem networkScanToolStripMenuItem;
        private System.Windows.Forms.Button btn_ComportOption;
        private System.Windows.Forms.Button btnStartScan;
        private System.Windows.Forms.NumericUpDown UpDownStartAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown UpDownEndAddress;
        private System.Windows.Forms.Button btnStopScan;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnWriteDefault;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only container-tracked designer components, so it can be null when
            // the designer added none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.networkScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvDeviceList = new System.Windows.Forms.DataGridView();
            this.btnDiagnostic = new System.Windows.Forms.Button();
            this.btn_ComportOption = new System.Windows.Forms.Button();
            this.btnStartScan = new System.Windows.Forms.Button();
            this.UpDownStartAddress = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.UpDownEndAddress = new System.Windows.Forms.NumericUpDown();
            this.btnStopScan = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.btnWriteDefault = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownStartAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownEndAddress)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem1
            // 
            resources.ApplyResources(this.deviceToolStripMenuItem1, "deviceToolStripMenuItem1");
            this.deviceToolStripMenuItem1.Name = "deviceToolStripMenuItem1";
            // 
            // networkScanToolStripMenuItem
            // 
            this.networkScanToolStripMenuItem.Name = "networkScanToolStripMenuItem";
            resources.ApplyResources(this.networkScanToolStripMenuItem, "networkScanToolStripMenuItem");
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            resources.ApplyResources(this.downloadToolStripMenuItem, "downloadToolStripMenuItem");
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // dgvDeviceList
            // 
            this.dgvDeviceList.AllowUserToAddRows = false;
            this.dgvDeviceList.AllowUserToDeleteRows = false;
            this.dgvDeviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvDeviceList, "dgvDeviceList");
            this.dgvDeviceList.Name = "dgvDeviceList";
            this.dgvDeviceList.ReadOnly = true;
            this.dgvDeviceList.RowTemplate.Height = 24;
            this.dgvDeviceList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeviceList_CellMouseClick);
            // 
            // btnDiagnostic
            // 
            resources.ApplyResources(this.btnDiagnostic, "btnDiagnostic");
            this.btnDiagnostic.Name = "btnDiagnostic";
            this.btnDiagnostic.UseVisualStyleBackColor = true;
            this.btnDiagnostic.Click += new System.EventHandler(this.btnDiagnostic_Click);
            // 
            // btn_ComportOption
            // 
            resources.ApplyResources(this.btn_ComportOption, "btn_ComportOption");
            this.btn_ComportOption.Name = "btn_ComportOption";
            this.btn_ComportOption.UseVisualStyleBackColor = true;
            this.btn_ComportOption.Click += new System.EventHandler(this.btn_ComportOption_Click);
            // 
            // btnStartScan
            // 
            resources.ApplyResources(this.btnStartScan, "btnStartScan");
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.UseVisualStyleBackColor = true;
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // UpDownStartAddress
            // 
            resources.ApplyResources(this.UpDownStartAddress, "UpDownStartAddress");
            this.UpDownStartAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.UpDownStartAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownStartAddress.Name = "UpDownStartAddress";
            this.UpDownStartAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownStartAddress.ValueChanged += new System.EventHandler(this.UpDownStartAddress_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // UpDownEndAddress
            // 
            resources.ApplyResources(this.UpDownEndAddress, "UpDownEndAddress");
            this.UpDownEndAddress.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.UpDownEndAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownEndAddress.Name = "UpDownEndAddress";
            this.UpDownEndAddress.Value = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.UpDownEndAddress.ValueChanged += new System.EventHandler(this.UpDownEndAddress_ValueChanged);
            // 
            // btnStopScan
            // 
            resources.ApplyResources(this.btnStopScan, "btnStopScan");
            this.btnStopScan.Name = "btnStopScan";
            this.btnStopScan.UseVisualStyleBackColor = true;
            this.btnStopScan.Click += new System.EventHandler(this.btnStopScan_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnWriteDefault
            // 
            resources.ApplyResources(this.btnWriteDefault, "btnWriteDefault");
            this.btnWriteDefault.Name = "btnWriteDefault";
            this.btnWriteDefault.UseVisualStyleBackColor = true;
            this.btnWriteDefault.Click += new System.EventHandler(this.btnWriteDefault_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.UpDownEndAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UpDownStartAddress);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnStopScan);
            this.Controls.Add(this.btnWriteDefault);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnStartScan);
            this.Controls.Add(this.btn_ComportOption);
            this.Controls.Add(this.btnDiagnostic);
            this.Controls.Add(this.dgvDeviceList);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownStartAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownEndAddress)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
