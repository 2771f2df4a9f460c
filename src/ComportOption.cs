/*
 * Edits a COMPar object in place through a dialog: the constructor keeps the caller's object, Load
 * copies its port, timeout and flag arrays into the controls, and FormClosed writes the controls
 * back. Each check box maps to one byte flag (1 checked, 0 not), so several baud rates and data
 * formats can be selected at once. An all-zero flag array counts as unset and is replaced by
 * defaults, both on screen and in the object.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace iSN71xMRTUUtility
{
    public partial class ComportOption : Form
    {
        /// <summary>
        /// Same instance the caller holds, so changes made on close are visible to the caller.
        /// </summary>
        private COMPar COM;
        public ComportOption(COMPar COM)
        {
            InitializeComponent();
            this.COM = COM;
        }
        private void SetComboBox(ComboBox cbxToSet, string[] szItem)
        {
            // BeginUpdate/EndUpdate stop the list from redrawing once per added item; an empty
            // array leaves nothing selected.
            cbxToSet.BeginUpdate();
            cbxToSet.Items.Clear();

            for (int i = 0; i < szItem.Length; i++)
            {
                cbxToSet.Items.Add(szItem[i]);
            }

            if (cbxToSet.Items.Count > 0)
            {
                cbxToSet.SelectedIndex = 0;
            }
            cbxToSet.EndUpdate();
        }
        private void ComportOption_Load(object sender, EventArgs e)
        {
            // Fills the list with COM1 to COM128, so index = port number - 1.
            string[] szItem = new string[128];
            for (byte i = 0; i < szItem.Length; i++)
            {
                szItem[i] = "COM" + Convert.ToString(i + 1);
            }
            SetComboBox(cbxCOM, szItem);
            // ComPort 0 means unset and falls back to COM1; values above 128 have no matching
            // index.
            if (COM.ComPort != 0)
            {
                cbxCOM.SelectedIndex = COM.ComPort - 1;
            }
            else
            {
                cbxCOM.SelectedIndex = 0;
            }

            // Timeout 0 keeps the designer default of 200; other values must lie within the
            // control's 1 to 500 range.
            if (COM.Timeout != 0)
            {
                UpDownCommTO.Value = COM.Timeout;
            }

            if (COM.Baudrate[0] == 0 && COM.Baudrate[1] == 0 && COM.Baudrate[2] == 0 && COM.Baudrate[3] == 0 && COM.Baudrate[4] == 0)
            {
                chbx9600.Checked = true;
                COM.Baudrate[0] = 1;
                chbx115200.Checked = true;
                COM.Baudrate[4] = 1;
            }
            else
            {
                // Convert.ToBoolean treats any nonzero byte as checked.
                chbx9600.Checked = Convert.ToBoolean(COM.Baudrate[0]);
                chbx19200.Checked = Convert.ToBoolean(COM.Baudrate[1]);
                chbx38400.Checked = Convert.ToBoolean(COM.Baudrate[2]);
                chbx57600.Checked = Convert.ToBoolean(COM.Baudrate[3]);
                chbx115200.Checked = Convert.ToBoolean(COM.Baudrate[4]);
            }
            if (COM.DataFormat[0] == 0 && COM.DataFormat[1] == 0 && COM.DataFormat[2] == 0 && COM.DataFormat[3] == 0 && COM.DataFormat[4] == 0 && COM.DataFormat[5] == 0)
            {
                chbxN81.Checked = true;
                COM.DataFormat[0] = 1;
            }
            else
            {
                chbxN81.Checked = Convert.ToBoolean(COM.DataFormat[0]);
                chbxN82.Checked = Convert.ToBoolean(COM.DataFormat[1]);
                chbxO81.Checked = Convert.ToBoolean(COM.DataFormat[2]);
                chbxO82.Checked = Convert.ToBoolean(COM.DataFormat[3]);
                chbxE81.Checked = Convert.ToBoolean(COM.DataFormat[4]);
                chbxE82.Checked = Convert.ToBoolean(COM.DataFormat[5]);
            }
        }
        private void ComportOption_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Written on every close, whatever the close reason; e.g. selecting COM5 (index 4)
            // stores 5.
            COM.ComPort = Convert.ToByte(cbxCOM.SelectedIndex + 1);
            COM.Timeout = Convert.ToUInt32(UpDownCommTO.Value);
            COM.Baudrate[0] = Convert.ToByte(chbx9600.Checked);
            COM.Baudrate[1] = Convert.ToByte(chbx19200.Checked);
            COM.Baudrate[2] = Convert.ToByte(chbx38400.Checked);
            COM.Baudrate[3] = Convert.ToByte(chbx57600.Checked);
            COM.Baudrate[4] = Convert.ToByte(chbx115200.Checked);
            COM.DataFormat[0] = Convert.ToByte(chbxN81.Checked);
            COM.DataFormat[1] = Convert.ToByte(chbxN82.Checked);
            COM.DataFormat[2] = Convert.ToByte(chbxO81.Checked);
            COM.DataFormat[3] = Convert.ToByte(chbxO82.Checked);
            COM.DataFormat[4] = Convert.ToByte(chbxE81.Checked);
            COM.DataFormat[5] = Convert.ToByte(chbxE82.Checked);        
        }
    }
}
