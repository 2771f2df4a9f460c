/*
 * Drives the application's forms in-process with xUnit. Private controls are read through
 * reflection, and the tests check the grids, dialog fields and text that result. Serial traffic
 * goes through UART_NET, set up per test by the UART_COM1 environment variable that lists the
 * modules on the bus. The network dialog is tested against a local python3 script and against a
 * port nobody listens on. Parallel runs are disabled, so tests that set the process-wide UART_COM1
 * variable and share open ports don't overlap.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using iSN71xMRTUUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    /// <summary>
    /// Reads a private instance field by name. A misspelt name makes GetField return null, and the
    /// call then throws NullReferenceException.
    /// </summary>
    private static T Get<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    /// <summary>
    /// Shows the form, which raises its Load event, before the test reads its controls.
    /// </summary>
    private static MainForm ShowMainForm()
    {
        MainForm form = new MainForm();
        form.Show();
        return form;
    }

    [Fact]
    public void MainWindowListsTheModuleColumns()
    {
        using (MainForm form = ShowMainForm())
        {
            DataGridView grid = Get<DataGridView>(form, "dgvDeviceList");
            Assert.Equal(new[] { "Module", "Address", "Baud Rate", "Format", "Description" },
                grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
        }
    }

    [Fact]
    public void RaisingStartAddressAboveEndMovesEndUp()
    {
        using (MainForm form = ShowMainForm())
        {
            NumericUpDown start = Get<NumericUpDown>(form, "UpDownStartAddress");
            NumericUpDown end = Get<NumericUpDown>(form, "UpDownEndAddress");
            // End is set first, so raising start to 20 passes it and the form must move end up to
            // match.
            end.Value = 10;
            start.Value = 20;
            Assert.Equal(20, end.Value);
        }
    }

    [Fact]
    public void FileExitClosesTheWindow()
    {
        MainForm form = ShowMainForm();
        ToolStripMenuItem file = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(item => item.Text == "File");
        file.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == "Exit").PerformClick();
        // A form shown with Show is disposed when closed, so this proves Exit closed it.
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void ComportOptionWritesDefaultsAndStoresChoicesOnClose()
    {
        COMPar com = new COMPar();
        ComportOption dialog = new ComportOption(com);
        dialog.Show();
        // Showing the dialog writes defaults into the empty COMPar: 9600 and 115200 baud, and
        // format N,8,1.
        Assert.Equal(new byte[] { 1, 0, 0, 0, 1 }, com.Baudrate);
        Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0 }, com.DataFormat);

        Get<ComboBox>(dialog, "cbxCOM").SelectedIndex = 2;
        Get<NumericUpDown>(dialog, "UpDownCommTO").Value = 300;
        Get<CheckBox>(dialog, "chbx38400").Checked = true;
        Get<CheckBox>(dialog, "chbxE82").Checked = true;
        // Choices are stored only on close. Index 2 becomes ComPort 3, and the new flags are added
        // to the defaults rather than replacing them.
        dialog.Close();

        Assert.Equal(3, com.ComPort);
        Assert.Equal(300u, com.Timeout);
        Assert.Equal(new byte[] { 1, 0, 1, 0, 1 }, com.Baudrate);
        Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 1 }, com.DataFormat);
    }

    [Fact]
    public void ReceiveUDPSearchTellsDeviceRepliesFromSsidListsAndOthers()
    {
        using (MainForm form = new MainForm())
        {
            // A device reply is parsed into the form's public fields, and the call returns 1.
            string device = "LANNOTRA7188E,80,NAME=WF-2000,ALIAS=Lab,LOCK=0,DHCP=1,IP=10.0.0.5,MASK=255.255.255.0,GATEWAY=10.0.0.1,MAC=00-0D-E0-01-02-03,MBID=7\r\n";
            Assert.Equal(1, form.ReceiveUDPSearch(Encoding.ASCII.GetBytes(device)));
            Assert.Equal(new[] { "WF-2000", "Lab", "0", "1", "10.0.0.5", "255.255.255.0", "10.0.0.1", "00-0D-E0-01-02-03", "7" },
                new[] { form.NAME, form.ALIAS, form.LOCK, form.DHCP, form.IP, form.MASK, form.GATEWAY, form.MAC, form.MBID });

            // An SSID list returns its count and fills the three tmp arrays in reply order.
            string ssids = "LANNOTRA7188E,60,SSIDNum=2;SSID=home;office;RSSI=-40;-70;SECU=WPA2;OPEN;";
            Assert.Equal(2, form.ReceiveUDPSearch(Encoding.ASCII.GetBytes(ssids)));
            Assert.Equal(new[] { "home", "office" }, form.tmpSSID.Take(2));
            Assert.Equal(new[] { "-40", "-70" }, form.tmpRSSI.Take(2));
            Assert.Equal(new[] { "WPA2", "OPEN" }, form.tmpSECU.Take(2));

            // A reply naming XX-1, and text without the reply prefix, both return 0.
            Assert.Equal(0, form.ReceiveUDPSearch(Encoding.ASCII.GetBytes("LANNOTRA7188E,80,NAME=XX-1,ALIAS=Lab\r\n")));
            Assert.Equal(0, form.ReceiveUDPSearch(Encoding.ASCII.GetBytes("HELLO")));
        }
    }

    [Fact]
    public void Crc16MatchesAKnownModbusFrame()
    {
        // A Modbus read of ten holding registers from address 1. C5 CD are its CRC bytes, low byte
        // first.
        byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A };
        Assert.Equal(new byte[] { 0xC5, 0xCD }, BitConverter.GetBytes(new Crc16().Start(frame, 0, frame.Length)));
    }

    [Fact]
    public void StartScanListsTheModulesOnTheBus()
    {
        // The 711 sits at address 2 on 9600 N81 and the 713 at address 3 on 115200 N81. Each
        // answers only at its own settings, and scanning up to address 3 must find and describe
        // both.
        Environment.SetEnvironmentVariable("UART_COM1", "711,2,9600,N81,250;713,3,115200,N81,120,340,560");
        using (MainForm form = ShowMainForm())
        {
            Get<NumericUpDown>(form, "UpDownEndAddress").Value = 3;
            Get<Button>(form, "btnStartScan").PerformClick();

            Assert.Equal(new[]
            {
                "iSN-711-MRTU|2|9600|N,8,1|Single axis vibration sensor module",
                "iSN-713-MRTU|3|115200|N,8,1|Three-axis vibration sensor module"
            }, form.mDataTable.Rows.Cast<DataRow>().Select(row => string.Join("|", row.ItemArray)));
        }
    }

    /// <summary>
    /// Shows a DiagScreen and pumps messages, because its timer ticks only through the message
    /// loop. Waiting stops once the first row's status is filled or 5 seconds pass, and each row is
    /// returned joined with '|'.
    /// </summary>
    private static string[] ShowDiagScreen(DevicePar DP)
    {
        DiagScreen screen = new DiagScreen(DP);
        screen.Show();
        DataGridView grid = Get<DataGridView>(screen, "dgvData");
        Stopwatch watch = Stopwatch.StartNew();
        // Load adds the status cell as an empty string, so any filled value ends the wait.
        while (grid.Rows[0].Cells[MainForm.IDX_COLUMN_CH_STATUS].Value.ToString() == "" && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        string[] rows = grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        screen.Close();
        return rows;
    }

    [Fact]
    public void DiagScreenShowsEachChannelOfA713()
    {
        // DataFormat 5 is E,8,2, which the screen opens as parity 2 with two stop bits, matching
        // the module's E82.
        Environment.SetEnvironmentVariable("UART_COM1", "713,3,19200,E82,120,340,560");
        Assert.Equal(new[] { "1|X-axis|120|OK", "2|Y-axis|340|OK", "3|Z-axis|560|OK" },
            ShowDiagScreen(new DevicePar { ModuleName = "iSN-713-MRTU", ComPort = 1, Timeout = 200, Address = 3, Baudrate = 19200, DataFormat = 5 }));
    }

    [Fact]
    public void ClickingA713RowOpensItsDiagScreenWithTheComTimeout()
    {
        Environment.SetEnvironmentVariable("UART_COM1", "713,3,9600,N81,120,340,560");
        using (MainForm form = ShowMainForm())
        {
            COMPar com = Get<COMPar>(form, "COM");
            // This COM timeout must carry into the DevicePar handed to the diag screen, and the
            // 9600 flag lets the scan reach the module.
            com.Timeout = 300;
            com.Baudrate[0] = 1;
            Get<NumericUpDown>(form, "UpDownEndAddress").Value = 3;
            Get<Button>(form, "btnStartScan").PerformClick();

            DataGridView grid = Get<DataGridView>(form, "dgvDeviceList");
            grid.CurrentCell = grid.Rows[0].Cells[0];
            string title = null;
            // The test relies on the click showing the screen modally: its nested message loop
            // lets this timer record the title and close it, and only then does Invoke return.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (DiagScreen screen in Application.OpenForms.OfType<DiagScreen>().ToArray())
                {
                    title = screen.Text;
                    screen.Close();
                }
            };
            closer.Start();
            form.GetType().GetMethod("dgvDeviceList_CellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { grid, new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            closer.Stop();

            Assert.Equal("iSN-713-MRTU Diagnostic Screen, Address:3", title);
            Assert.Equal(300u, Get<DevicePar>(form, "DP").Timeout);
        }
    }

    [Fact]
    public void DiagScreenReportsNoResponseWhereNoModuleAnswers()
    {
        // No module has address 9, so the read gets no reply and the row keeps an empty value with
        // No response.
        Environment.SetEnvironmentVariable("UART_COM1", "711,2,9600,N81,250");
        Assert.Equal(new[] { "1|Single axis||No response" },
            ShowDiagScreen(new DevicePar { ModuleName = "iSN-711-MRTU", ComPort = 1, Timeout = 50, Address = 9, Baudrate = 9600, DataFormat = 0 }));
    }

    private static string WriteNetworkConfig()
    {
        using (NetworkConfig dialog = new NetworkConfig("127.0.0.1", new DevicePar(), new TCPSocket()))
        {
            dialog.Show();
            Get<Button>(dialog, "btnWrite").PerformClick();
            return Get<Label>(dialog, "lblResult").Text;
        }
    }

    [Fact]
    public void WriteSendsTheSettingsToTheDevice()
    {
        string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.py");
        using (Process device = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" 127.0.0.1 57188") { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            try
            {
                // One line of the script's output is read before Write, so the connection isn't
                // tried before the script is ready.
                device.StandardOutput.ReadLine();
                // The mask is the dialog's default, and the gateway starts as the IP passed to the
                // constructor.
                Assert.Equal("IP=127.0.0.1,MASK=255.255.255.0,GATEWAY=127.0.0.1", WriteNetworkConfig());
            }
            finally
            {
                device.Kill();
                device.WaitForExit();
            }
        }
    }

    [Fact]
    public void WriteSaysWhenItCantConnect()
    {
        // With nothing listening on port 57188, the connect fails and the label shows the error.
        Assert.Equal("Can't connect to 127.0.0.1!", WriteNetworkConfig());
    }
}
