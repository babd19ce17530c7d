/*
 * Edits the clone password, which is up to six ASCII characters at ModData.addrClonePsw. LoadData
 * fills the text box from the image, SaveData writes it back, and Display sets the label from the
 * current language.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Radio
{
    /// <summary>
    /// The clone password, kept at ModData.addrClonePsw: ASCII, blank (0xFF) after the last
    /// character.
    /// </summary>
    public class FrmPassword : Form
    {
        // Fields
        private const int pswLength = 6;
        private IContainer components = null;
        private Label lblPassword;
        private TextBox txtPassword;

        // Methods
        public FrmPassword()
        {
            this.InitializeComponent();
        }

        public void Display()
        {
            this.lblPassword.Text = Common.dictLang["1343"];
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
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            base.SuspendLayout();
            this.lblPassword.Location = new Point(20, 10);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(0x55, 0x16);
            this.lblPassword.TabIndex = 10;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = ContentAlignment.MiddleLeft;
            this.txtPassword.Location = new Point(0x7d, 11);
            this.txtPassword.MaxLength = pswLength;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(120, 30);
            this.txtPassword.TabIndex = 9;
            this.AutoScaleDimensions = new SizeF(9f, 22f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1c4, 0x7c);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPassword";
            this.ShowInTaskbar = false;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void LoadData()
        {
            // The search covers only the six password bytes. If there is no 0xFF, the result is
            // -1, so length becomes negative and all six bytes are used. For example, "1234"
            // followed by FF FF gives length 4.
            int length = Array.IndexOf(ModData.dataBuffer, (byte)0xFF, ModData.addrClonePsw, pswLength) - ModData.addrClonePsw;
            if (length < 0)
            {
                length = pswLength;
            }
            this.txtPassword.Text = Encoding.ASCII.GetString(ModData.dataBuffer, ModData.addrClonePsw, length);
        }

        public void SaveData()
        {
            // Encoding.ASCII turns each non-ASCII character into '?'.
            byte[] psw = Encoding.ASCII.GetBytes(this.txtPassword.Text);
            for (int i = 0; i < pswLength; i++)
            {
                // Unused places are padded with 0xFF, so "1234" is stored as 31 32 33 34 FF FF and
                // an empty box as six 0xFF bytes.
                ModData.dataBuffer[ModData.addrClonePsw + i] = i < psw.Length ? psw[i] : (byte)0xFF;
            }
        }
    }
}
