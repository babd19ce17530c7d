namespace Radio
{
	partial class FrmMemory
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
			this.panel2 = new System.Windows.Forms.Panel();
			this.txtAddr = new System.Windows.Forms.TextBox();
			this.lbl1 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.gridData = new System.Windows.Forms.DataGridView();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtAddr);
			this.panel2.Controls.Add(this.lbl1);
			this.panel2.Controls.Add(this.btnClose);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 378);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(847, 69);
			this.panel2.TabIndex = 11;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(707, 19);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(105, 27);
			this.btnClose.TabIndex = 3;
			this.btnClose.TabStop = false;
			this.btnClose.Text = "关闭";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(371, 35);
			this.txtInput.Multiline = true;
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(124, 30);
			this.txtInput.TabIndex = 13;
			this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtInput.Visible = false;
			// 
			// gridData
			// 
			this.gridData.AllowUserToAddRows = false;
			this.gridData.AllowUserToDeleteRows = false;
			this.gridData.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			this.gridData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridData.Location = new System.Drawing.Point(0, 0);
			this.gridData.Name = "gridData";
			this.gridData.ReadOnly = true;
			this.gridData.RowTemplate.Height = 23;
			this.gridData.Size = new System.Drawing.Size(847, 378);
			this.gridData.TabIndex = 12;
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(44, 26);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(71, 12);
			this.lbl1.TabIndex = 4;
			this.lbl1.Text = "Address[0x]";
			// 
			// txtAddr
			// 
			this.txtAddr.Location = new System.Drawing.Point(121, 23);
			this.txtAddr.Name = "txtAddr";
			this.txtAddr.Size = new System.Drawing.Size(100, 21);
			this.txtAddr.TabIndex = 5;
			this.txtAddr.Text = "0000";
			this.txtAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FrmMemory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(847, 447);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.gridData);
			this.Controls.Add(this.panel2);
			this.Name = "FrmMemory";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Memory Map";
			this.TopMost = true;
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtInput;
		private System.Windows.Forms.DataGridView gridData;
		private System.Windows.Forms.TextBox txtAddr;
		private System.Windows.Forms.Label lbl1;

	}
}
