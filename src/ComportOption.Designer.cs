namespace iSN71xMRTUUtility
{
    partial class ComportOption
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComportOption));
            this.cbxCOM = new System.Windows.Forms.ComboBox();
            this.label_ComPort = new System.Windows.Forms.Label();
            this.UpDownCommTO = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chbx9600 = new System.Windows.Forms.CheckBox();
            this.chbx19200 = new System.Windows.Forms.CheckBox();
            this.chbx38400 = new System.Windows.Forms.CheckBox();
            this.chbx57600 = new System.Windows.Forms.CheckBox();
            this.chbx115200 = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chbxE82 = new System.Windows.Forms.CheckBox();
            this.chbxE81 = new System.Windows.Forms.CheckBox();
            this.chbxN82 = new System.Windows.Forms.CheckBox();
            this.chbxO82 = new System.Windows.Forms.CheckBox();
            this.chbxO81 = new System.Windows.Forms.CheckBox();
            this.chbxN81 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.UpDownCommTO)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxCOM
            // 
            this.cbxCOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxCOM.FormattingEnabled = true;
            this.cbxCOM.Location = new System.Drawing.Point(35, 56);
            this.cbxCOM.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbxCOM.Name = "cbxCOM";
            this.cbxCOM.Size = new System.Drawing.Size(153, 37);
            this.cbxCOM.TabIndex = 65;
            // 
            // label_ComPort
            // 
            this.label_ComPort.AutoSize = true;
            this.label_ComPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ComPort.Location = new System.Drawing.Point(54, 16);
            this.label_ComPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ComPort.Name = "label_ComPort";
            this.label_ComPort.Size = new System.Drawing.Size(114, 29);
            this.label_ComPort.TabIndex = 69;
            this.label_ComPort.Text = "Com Port";
            // 
            // UpDownCommTO
            // 
            this.UpDownCommTO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpDownCommTO.Location = new System.Drawing.Point(262, 56);
            this.UpDownCommTO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.UpDownCommTO.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.UpDownCommTO.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UpDownCommTO.Name = "UpDownCommTO";
            this.UpDownCommTO.Size = new System.Drawing.Size(153, 35);
            this.UpDownCommTO.TabIndex = 71;
            this.UpDownCommTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.UpDownCommTO.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(259, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(156, 29);
            this.label3.TabIndex = 70;
            this.label3.Text = "Timeout (ms)";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(35, 122);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(380, 186);
            this.tabControl1.TabIndex = 72;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.chbx9600);
            this.tabPage1.Controls.Add(this.chbx19200);
            this.tabPage1.Controls.Add(this.chbx38400);
            this.tabPage1.Controls.Add(this.chbx57600);
            this.tabPage1.Controls.Add(this.chbx115200);
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(372, 144);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " Baud Rate";
            // 
            // chbx9600
            // 
            this.chbx9600.AutoSize = true;
            this.chbx9600.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbx9600.Location = new System.Drawing.Point(273, 26);
            this.chbx9600.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbx9600.Name = "chbx9600";
            this.chbx9600.Size = new System.Drawing.Size(91, 33);
            this.chbx9600.TabIndex = 70;
            this.chbx9600.Text = "9600";
            this.chbx9600.UseVisualStyleBackColor = true;
            // 
            // chbx19200
            // 
            this.chbx19200.AutoSize = true;
            this.chbx19200.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbx19200.Location = new System.Drawing.Point(149, 83);
            this.chbx19200.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbx19200.Name = "chbx19200";
            this.chbx19200.Size = new System.Drawing.Size(104, 33);
            this.chbx19200.TabIndex = 70;
            this.chbx19200.Text = "19200";
            this.chbx19200.UseVisualStyleBackColor = true;
            // 
            // chbx38400
            // 
            this.chbx38400.AutoSize = true;
            this.chbx38400.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbx38400.Location = new System.Drawing.Point(149, 26);
            this.chbx38400.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbx38400.Name = "chbx38400";
            this.chbx38400.Size = new System.Drawing.Size(104, 33);
            this.chbx38400.TabIndex = 70;
            this.chbx38400.Text = "38400";
            this.chbx38400.UseVisualStyleBackColor = true;
            // 
            // chbx57600
            // 
            this.chbx57600.AutoSize = true;
            this.chbx57600.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbx57600.Location = new System.Drawing.Point(12, 83);
            this.chbx57600.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbx57600.Name = "chbx57600";
            this.chbx57600.Size = new System.Drawing.Size(104, 33);
            this.chbx57600.TabIndex = 70;
            this.chbx57600.Text = "57600";
            this.chbx57600.UseVisualStyleBackColor = true;
            // 
            // chbx115200
            // 
            this.chbx115200.AutoSize = true;
            this.chbx115200.Checked = true;
            this.chbx115200.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbx115200.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbx115200.Location = new System.Drawing.Point(12, 26);
            this.chbx115200.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbx115200.Name = "chbx115200";
            this.chbx115200.Size = new System.Drawing.Size(117, 33);
            this.chbx115200.TabIndex = 70;
            this.chbx115200.Text = "115200";
            this.chbx115200.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.chbxE82);
            this.tabPage2.Controls.Add(this.chbxE81);
            this.tabPage2.Controls.Add(this.chbxN82);
            this.tabPage2.Controls.Add(this.chbxO82);
            this.tabPage2.Controls.Add(this.chbxO81);
            this.tabPage2.Controls.Add(this.chbxN81);
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(372, 144);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Data Format";
            // 
            // chbxE82
            // 
            this.chbxE82.AutoSize = true;
            this.chbxE82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxE82.Location = new System.Drawing.Point(273, 83);
            this.chbxE82.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbxE82.Name = "chbxE82";
            this.chbxE82.Size = new System.Drawing.Size(93, 33);
            this.chbxE82.TabIndex = 71;
            this.chbxE82.Text = "E,8,2";
            this.chbxE82.UseVisualStyleBackColor = true;
            // 
            // chbxE81
            // 
            this.chbxE81.AutoSize = true;
            this.chbxE81.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxE81.Location = new System.Drawing.Point(273, 26);
            this.chbxE81.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbxE81.Name = "chbxE81";
            this.chbxE81.Size = new System.Drawing.Size(93, 33);
            this.chbxE81.TabIndex = 71;
            this.chbxE81.Text = "E,8,1";
            this.chbxE81.UseVisualStyleBackColor = true;
            // 
            // chbxN82
            // 
            this.chbxN82.AutoSize = true;
            this.chbxN82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxN82.Location = new System.Drawing.Point(12, 83);
            this.chbxN82.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbxN82.Name = "chbxN82";
            this.chbxN82.Size = new System.Drawing.Size(95, 33);
            this.chbxN82.TabIndex = 71;
            this.chbxN82.Text = "N,8,2";
            this.chbxN82.UseVisualStyleBackColor = true;
            // 
            // chbxO82
            // 
            this.chbxO82.AutoSize = true;
            this.chbxO82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxO82.Location = new System.Drawing.Point(149, 83);
            this.chbxO82.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbxO82.Name = "chbxO82";
            this.chbxO82.Size = new System.Drawing.Size(96, 33);
            this.chbxO82.TabIndex = 71;
            this.chbxO82.Text = "O,8,2";
            this.chbxO82.UseVisualStyleBackColor = true;
            // 
            // chbxO81
            // 
            this.chbxO81.AutoSize = true;
            this.chbxO81.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxO81.Location = new System.Drawing.Point(149, 26);
            this.chbxO81.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbxO81.Name = "chbxO81";
            this.chbxO81.Size = new System.Drawing.Size(96, 33);
            this.chbxO81.TabIndex = 71;
            this.chbxO81.Text = "O,8,1";
            this.chbxO81.UseVisualStyleBackColor = true;
            // 
            // chbxN81
            // 
            this.chbxN81.AutoSize = true;
            this.chbxN81.Checked = true;
            this.chbxN81.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxN81.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxN81.Location = new System.Drawing.Point(12, 26);
            this.chbxN81.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chbxN81.Name = "chbxN81";
            this.chbxN81.Size = new System.Drawing.Size(95, 33);
            this.chbxN81.TabIndex = 71;
            this.chbxN81.Text = "N,8,1";
            this.chbxN81.UseVisualStyleBackColor = true;
            // 
            // ComportOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 325);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.UpDownCommTO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_ComPort);
            this.Controls.Add(this.cbxCOM);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ComportOption";
            this.Text = "Comport Option";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ComportOption_FormClosed);
            this.Load += new System.EventHandler(this.ComportOption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.UpDownCommTO)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbxCOM;
        private System.Windows.Forms.Label label_ComPort;
        private System.Windows.Forms.NumericUpDown UpDownCommTO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chbx115200;
        private System.Windows.Forms.CheckBox chbx9600;
        private System.Windows.Forms.CheckBox chbx19200;
        private System.Windows.Forms.CheckBox chbx38400;
        private System.Windows.Forms.CheckBox chbx57600;
        private System.Windows.Forms.CheckBox chbxE82;
        private System.Windows.Forms.CheckBox chbxO82;
        private System.Windows.Forms.CheckBox chbxE81;
        private System.Windows.Forms.CheckBox chbxN82;
        private System.Windows.Forms.CheckBox chbxO81;
        private System.Windows.Forms.CheckBox chbxN81;

    }
}
