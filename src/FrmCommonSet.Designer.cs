namespace Radio
{
	partial class FrmCommonSet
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
			this.lblTot = new System.Windows.Forms.Label();
			this.cboTot = new System.Windows.Forms.ComboBox();
			this.lblSQL = new System.Windows.Forms.Label();
			this.cboSQL = new System.Windows.Forms.ComboBox();
			this.lblVoice = new System.Windows.Forms.Label();
			this.cboVoice = new System.Windows.Forms.ComboBox();
			this.lblTotWarnTime = new System.Windows.Forms.Label();
			this.cboTotWarnTime = new System.Windows.Forms.ComboBox();
			this.chkScramble = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkCodeSwitch = new System.Windows.Forms.CheckBox();
			this.cboVoxLevel = new System.Windows.Forms.ComboBox();
			this.lblVoxLevel = new System.Windows.Forms.Label();
			this.cboSideKey = new System.Windows.Forms.ComboBox();
			this.lblSideKey = new System.Windows.Forms.Label();
			this.chkPowSave = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkVoxFunc = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTot
			// 
			this.lblTot.Location = new System.Drawing.Point(13, 56);
			this.lblTot.Name = "lblTot";
			this.lblTot.Size = new System.Drawing.Size(110, 22);
			this.lblTot.TabIndex = 8;
			this.lblTot.Text = "Time Out Timer[s]";
			this.lblTot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboTot
			// 
			this.cboTot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTot.FormattingEnabled = true;
			this.cboTot.Location = new System.Drawing.Point(137, 57);
			this.cboTot.Name = "cboTot";
			this.cboTot.Size = new System.Drawing.Size(120, 22);
			this.cboTot.TabIndex = 0;
			// 
			// lblSQL
			// 
			this.lblSQL.Location = new System.Drawing.Point(13, 29);
			this.lblSQL.Name = "lblSQL";
			this.lblSQL.Size = new System.Drawing.Size(110, 22);
			this.lblSQL.TabIndex = 9;
			this.lblSQL.Text = "Squelch level";
			this.lblSQL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboSQL
			// 
			this.cboSQL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSQL.FormattingEnabled = true;
			this.cboSQL.Location = new System.Drawing.Point(137, 29);
			this.cboSQL.Name = "cboSQL";
			this.cboSQL.Size = new System.Drawing.Size(120, 22);
			this.cboSQL.TabIndex = 1;
			// 
			// lblVoice
			// 
			this.lblVoice.Location = new System.Drawing.Point(14, 115);
			this.lblVoice.Name = "lblVoice";
			this.lblVoice.Size = new System.Drawing.Size(117, 22);
			this.lblVoice.TabIndex = 24;
			this.lblVoice.Text = "Voice Annunciation";
			this.lblVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboVoice
			// 
			this.cboVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVoice.FormattingEnabled = true;
			this.cboVoice.Location = new System.Drawing.Point(137, 115);
			this.cboVoice.Name = "cboVoice";
			this.cboVoice.Size = new System.Drawing.Size(120, 22);
			this.cboVoice.TabIndex = 2;
			// 
			// lblTotWarnTime
			// 
			this.lblTotWarnTime.Location = new System.Drawing.Point(13, 86);
			this.lblTotWarnTime.Name = "lblTotWarnTime";
			this.lblTotWarnTime.Size = new System.Drawing.Size(130, 22);
			this.lblTotWarnTime.TabIndex = 39;
			this.lblTotWarnTime.Text = "TOT Warning Time[S]";
			this.lblTotWarnTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboTotWarnTime
			// 
			this.cboTotWarnTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTotWarnTime.FormattingEnabled = true;
			this.cboTotWarnTime.Location = new System.Drawing.Point(137, 86);
			this.cboTotWarnTime.Name = "cboTotWarnTime";
			this.cboTotWarnTime.Size = new System.Drawing.Size(120, 22);
			this.cboTotWarnTime.TabIndex = 3;
			// 
			// chkScramble
			// 
			this.chkScramble.Location = new System.Drawing.Point(274, 88);
			this.chkScramble.Name = "chkScramble";
			this.chkScramble.Size = new System.Drawing.Size(140, 18);
			this.chkScramble.TabIndex = 12;
			this.chkScramble.Text = "Scramble Enable";
			this.chkScramble.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.chkVoxFunc);
			this.groupBox2.Controls.Add(this.chkCodeSwitch);
			this.groupBox2.Controls.Add(this.cboVoxLevel);
			this.groupBox2.Controls.Add(this.lblVoxLevel);
			this.groupBox2.Controls.Add(this.cboSideKey);
			this.groupBox2.Controls.Add(this.lblSideKey);
			this.groupBox2.Controls.Add(this.chkPowSave);
			this.groupBox2.Controls.Add(this.chkScramble);
			this.groupBox2.Controls.Add(this.cboTotWarnTime);
			this.groupBox2.Controls.Add(this.lblTotWarnTime);
			this.groupBox2.Controls.Add(this.cboVoice);
			this.groupBox2.Controls.Add(this.lblVoice);
			this.groupBox2.Controls.Add(this.cboSQL);
			this.groupBox2.Controls.Add(this.lblSQL);
			this.groupBox2.Controls.Add(this.cboTot);
			this.groupBox2.Controls.Add(this.lblTot);
			this.groupBox2.Location = new System.Drawing.Point(309, 18);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(732, 156);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// chkCodeSwitch
			// 
			this.chkCodeSwitch.Location = new System.Drawing.Point(435, 89);
			this.chkCodeSwitch.Name = "chkCodeSwitch";
			this.chkCodeSwitch.Size = new System.Drawing.Size(140, 18);
			this.chkCodeSwitch.TabIndex = 62;
			this.chkCodeSwitch.Text = "Code Switch";
			this.chkCodeSwitch.UseVisualStyleBackColor = true;
			// 
			// cboVoxLevel
			// 
			this.cboVoxLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboVoxLevel.FormattingEnabled = true;
			this.cboVoxLevel.Location = new System.Drawing.Point(395, 57);
			this.cboVoxLevel.Name = "cboVoxLevel";
			this.cboVoxLevel.Size = new System.Drawing.Size(120, 22);
			this.cboVoxLevel.TabIndex = 60;
			// 
			// lblVoxLevel
			// 
			this.lblVoxLevel.Location = new System.Drawing.Point(289, 57);
			this.lblVoxLevel.Name = "lblVoxLevel";
			this.lblVoxLevel.Size = new System.Drawing.Size(92, 22);
			this.lblVoxLevel.TabIndex = 61;
			this.lblVoxLevel.Text = "Vox Level";
			this.lblVoxLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboSideKey
			// 
			this.cboSideKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSideKey.FormattingEnabled = true;
			this.cboSideKey.Location = new System.Drawing.Point(395, 30);
			this.cboSideKey.Name = "cboSideKey";
			this.cboSideKey.Size = new System.Drawing.Size(120, 22);
			this.cboSideKey.TabIndex = 4;
			// 
			// lblSideKey
			// 
			this.lblSideKey.Location = new System.Drawing.Point(271, 29);
			this.lblSideKey.Name = "lblSideKey";
			this.lblSideKey.Size = new System.Drawing.Size(110, 22);
			this.lblSideKey.TabIndex = 59;
			this.lblSideKey.Text = "Side Key";
			this.lblSideKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkPowSave
			// 
			this.chkPowSave.Location = new System.Drawing.Point(274, 117);
			this.chkPowSave.Name = "chkPowSave";
			this.chkPowSave.Size = new System.Drawing.Size(140, 18);
			this.chkPowSave.TabIndex = 13;
			this.chkPowSave.Text = "Battery Save\t";
			this.chkPowSave.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnCancel.Location = new System.Drawing.Point(544, 571);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 27);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "取消(&C)";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnOk.Location = new System.Drawing.Point(406, 571);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(105, 27);
			this.btnOk.TabIndex = 18;
			this.btnOk.Text = "确定(&O)";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(13, 27);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(290, 70);
			this.panel1.TabIndex = 19;
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(13, 97);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(290, 71);
			this.panel2.TabIndex = 20;
			// 
			// chkVoxFunc
			// 
			this.chkVoxFunc.AutoSize = true;
			this.chkVoxFunc.Location = new System.Drawing.Point(274, 61);
			this.chkVoxFunc.Name = "chkVoxFunc";
			this.chkVoxFunc.Size = new System.Drawing.Size(15, 14);
			this.chkVoxFunc.TabIndex = 63;
			this.chkVoxFunc.UseVisualStyleBackColor = true;
			// 
			// FrmCommonSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1054, 200);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel2);
			this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FrmCommonSet";
			this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 6);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmCommonSet";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblTot;
		private System.Windows.Forms.ComboBox cboTot;
		private System.Windows.Forms.Label lblSQL;
		private System.Windows.Forms.ComboBox cboSQL;
		private System.Windows.Forms.Label lblVoice;
		private System.Windows.Forms.ComboBox cboVoice;
		private System.Windows.Forms.Label lblTotWarnTime;
		private System.Windows.Forms.ComboBox cboTotWarnTime;
		private System.Windows.Forms.CheckBox chkScramble;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkPowSave;
		private System.Windows.Forms.ComboBox cboSideKey;
		private System.Windows.Forms.Label lblSideKey;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ComboBox cboVoxLevel;
		private System.Windows.Forms.Label lblVoxLevel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox chkCodeSwitch;
		private System.Windows.Forms.CheckBox chkVoxFunc;
	}
}
