/*
 * Lets the user choose a serial port and stores its number in Config.appConfig.port. The list is
 * filled once, from the ports present when the form is built. LoadData shows the configured port
 * as a "COMn" name. Closing the form by any route runs SaveData, which turns the chosen name back
 * into a number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Radio
{
    public class FrmPort : Form
    {
        // Fields
        private IContainer components = null;
        private Button btnClose;
        private ComboBox cboPort;
        private Label lblPort;

        // Methods
        public FrmPort()
        {
            this.InitializeComponent();
            base.FormClosing += new FormClosingEventHandler(this.FrmPort_FormClosing);
            string[] portNames = SerialPort.GetPortNames();
            this.cboPort.Items.Clear();
            this.cboPort.Items.AddRange(portNames);
            this.RefreshAll();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        public void Display()
        {
            this.btnClose.Text = Common.dictLang["1030"] + "(&C)";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmPort_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveData();
        }

        private void InitializeComponent()
        {
            this.btnClose = new Button();
            this.cboPort = new ComboBox();
            this.lblPort = new Label();
            base.SuspendLayout();
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Location = new Point(0x9a, 0x8f);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x69, 0x1b);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.cboPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPort.FormattingEnabled = true;
            this.cboPort.Location = new Point(0xcd, 0x42);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new Size(120, 0x16);
            this.cboPort.TabIndex = 10;
            this.lblPort.ImageAlign = ContentAlignment.MiddleRight;
            this.lblPort.Location = new Point(0x3c, 0x42);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(0x76, 0x16);
            this.lblPort.TabIndex = 11;
            this.lblPort.Text = "Port";
            this.lblPort.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x19c, 0xc9);
            base.Controls.Add(this.cboPort);
            base.Controls.Add(this.lblPort);
            base.Controls.Add(this.btnClose);
            base.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FrmPort";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
        }

        public void LoadData()
        {
            // Builds the port name from the stored number, e.g. port 3 becomes "COM3".
            this.cboPort.Text = "COM" + Config.appConfig.port;
        }

        public void RefreshAll()
        {
            this.Display();
            this.LoadData();
        }

        public void SaveData()
        {
            if (!string.IsNullOrEmpty(this.cboPort.Text))
            {
                // Drops the first three characters and parses the rest, so "COM12" stores 12; an
                // empty selection keeps the old number.
                Config.appConfig.port = int.Parse(this.cboPort.Text.Substring(3));
            }
        }
    }
}
