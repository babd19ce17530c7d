/*
 * Lets the user pick the radio model and frequency range, and passes the range choice to ModData
 * and the main form. The constructor fills the model list with one name from the configuration and
 * the range list from Common.freqRanges, then wires the events. RefreshAll applies the translated
 * labels and then loads the saved range back from the data buffer. Changing the range writes it to
 * the buffer at once and asks the main form to react.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Radio
{
    public class FrmModel : Form
    {
        // Fields
        private IContainer components = null;
        private ComboBox cboModel;
        private Label lblModel;
        private ComboBox cboFreq;
        private Label lblFreq;
        private Button btnLang;

        // Methods
        public FrmModel()
        {
            this.InitializeComponent();
            this.cboModel.Items.Add(Config.appConfig.softname);
            for (int i = 0; i < Common.freqRanges.GetLength(0); i++)
            {
                this.cboFreq.Items.Add(Common.FormatFreqRange(Common.freqRanges[i]));
            }
            // Index 0 is selected before the handler is attached, so this initial choice neither
            // writes to the buffer nor calls NewFreqRange.
            this.cboFreq.SelectedIndex = 0;
            this.cboFreq.SelectedIndexChanged += new EventHandler(this.CboFreq_SelectedIndexChanged);
            this.btnLang.Click += new EventHandler(this.BtnLang_Click);
            this.btnLang.Visible = false;
        }

        private void BtnLang_Click(object sender, EventArgs e)
        {
            if ("CHS".Equals(Config.lang))
            {
                FrmMain.pMain.SetLang("ENG");
            }
            else
            {
                FrmMain.pMain.SetLang("CHS");
            }
        }

        private void CboFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saving first also sets Common.freqRange, so the new range is already active when
            // NewFreqRange runs.
            this.SaveData();
            FrmMain.pMain.NewFreqRange();
        }

        public void Display()
        {
            this.lblModel.Text = Common.dictLang["1326"];
            this.lblFreq.Text = Common.dictLang["1300"];
            if ("CHS".Equals(Config.lang))
            {
                this.btnLang.Text = "英文";
            }
            else if ("ENG".Equals(Config.lang))
            {
                this.btnLang.Text = "Chinese";
            }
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
            this.cboModel = new ComboBox();
            this.lblModel = new Label();
            this.cboFreq = new ComboBox();
            this.lblFreq = new Label();
            this.btnLang = new Button();
            base.SuspendLayout();
            this.cboModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboModel.FormattingEnabled = true;
            this.cboModel.Location = new Point(0x7d, 11);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new Size(120, 30);
            this.cboModel.TabIndex = 9;
            this.lblModel.Location = new Point(20, 10);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new Size(0x55, 0x16);
            this.lblModel.TabIndex = 10;
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = ContentAlignment.MiddleLeft;
            this.cboFreq.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFreq.FormattingEnabled = true;
            this.cboFreq.Location = new Point(0x7d, 0x2b);
            this.cboFreq.Name = "cboFreq";
            this.cboFreq.Size = new Size(120, 30);
            this.cboFreq.TabIndex = 11;
            this.cboFreq.Visible = false;
            this.lblFreq.Location = new Point(20, 0x2b);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new Size(0x56, 0x16);
            this.lblFreq.TabIndex = 12;
            this.lblFreq.Text = "Frequency";
            this.lblFreq.TextAlign = ContentAlignment.MiddleLeft;
            this.lblFreq.Visible = false;
            this.btnLang.Anchor = AnchorStyles.Right;
            this.btnLang.Location = new Point(0x179, 0x19);
            this.btnLang.Name = "btnLang";
            this.btnLang.Size = new Size(0x3f, 0x23);
            this.btnLang.TabIndex = 13;
            this.btnLang.Text = "English";
            this.btnLang.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(9f, 22f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1c4, 0x7c);
            this.Controls.Add(this.btnLang);
            this.Controls.Add(this.cboFreq);
            this.Controls.Add(this.lblFreq);
            this.Controls.Add(this.cboModel);
            this.Controls.Add(this.lblModel);
            this.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmModel";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
        }

        public void LoadData()
        {
            this.cboModel.SelectedIndex = 0;
            // The change handler is already attached here, so a loaded index that differs from the
            // current one is also saved back and triggers NewFreqRange.
            this.cboFreq.SelectedIndex = ModData.LoadFreqRange();
        }

        public void RefreshAll()
        {
            this.Display();
            this.LoadData();
        }

        public void SaveData()
        {
            ModData.SaveFreqRange(this.cboFreq.SelectedIndex);
        }
    }
}
