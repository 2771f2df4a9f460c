namespace iSN71xMRTUUtility
{
    partial class NetworkConfig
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
            this.label_IP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label_Mask = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.label_Gateway = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_IP
            // 
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(20, 23);
            this.label_IP.Name = "label_IP";
            this.label_IP.TabIndex = 0;
            this.label_IP.Text = "IP";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(100, 20);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(150, 20);
            this.txtIP.TabIndex = 1;
            // 
            // label_Mask
            // 
            this.label_Mask.AutoSize = true;
            this.label_Mask.Location = new System.Drawing.Point(20, 53);
            this.label_Mask.Name = "label_Mask";
            this.label_Mask.TabIndex = 2;
            this.label_Mask.Text = "Mask";
            // 
            // txtMask
            // 
            this.txtMask.Location = new System.Drawing.Point(100, 50);
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(150, 20);
            this.txtMask.TabIndex = 3;
            this.txtMask.Text = "255.255.255.0";
            // 
            // label_Gateway
            // 
            this.label_Gateway.AutoSize = true;
            this.label_Gateway.Location = new System.Drawing.Point(20, 83);
            this.label_Gateway.Name = "label_Gateway";
            this.label_Gateway.TabIndex = 4;
            this.label_Gateway.Text = "Gateway";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(100, 80);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(150, 20);
            this.txtGateway.TabIndex = 5;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(270, 78);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 25);
            this.btnWrite.TabIndex = 6;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(20, 115);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(330, 40);
            this.lblResult.TabIndex = 7;
            // 
            // NetworkConfig
            // 
            this.ClientSize = new System.Drawing.Size(370, 165);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.txtGateway);
            this.Controls.Add(this.label_Gateway);
            this.Controls.Add(this.txtMask);
            this.Controls.Add(this.label_Mask);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label_IP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NetworkConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Config";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_IP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label label_Mask;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.Label label_Gateway;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Label lblResult;
    }
}
