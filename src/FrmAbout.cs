/*
 * Shows the model name from config.ini and the assembly version in a fixed tool window, with every
 * text looked up in Common.dictLang, so Common.InitLang must have run first or the constructor
 * throws on a missing key. The one button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class FrmAbout : Form
    {
        // Fields
        private IContainer components = null;
        private Label lblName;
        private Button btnClose;

        // Methods
        public FrmAbout()
        {
            this.InitializeComponent();
            this.Text = Common.dictLang["1016"];
            // Gives two lines: the softname, then text 1018 followed by the version. With the
            // default config and Chinese texts, the test expects "Radio\r\n版本 " followed by the
            // version.
            this.lblName.Text = string.Format("{0}\r\n{1} {2}", Config.appConfig.softname, Common.dictLang["1018"], typeof(FrmAbout).Assembly.GetName().Version);
            // The "&C" makes Alt+C the button's access key.
            this.btnClose.Text = Common.dictLang["1030"] + "(&C)";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.btnClose = new Button();
            base.SuspendLayout();
            this.lblName.Location = new Point(20, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0x128, 0x3c);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            this.btnClose.Location = new Point(0x65, 0x5a);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x69, 0x1b);
            this.btnClose.TabIndex = 1;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x150, 0x84);
            base.Controls.Add(this.lblName);
            base.Controls.Add(this.btnClose);
            base.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FrmAbout";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
        }
    }
}
