/*
 * Settings dialog that shows general options in combo boxes and check boxes, and docks two child
 * forms, FrmModel and FrmPassword, into panel1 and panel2 when the form loads. RefreshAll first
 * relabels the controls in the current language through Common.dictLang, then reads each setting
 * from ModData. OK writes every control back through ModData and closes; Cancel only closes. Combo
 * boxes exchange their SelectedIndex with ModData, and check boxes exchange 1 or 0. Display,
 * LoadData and SaveData each pass the call on to both child forms first, so they need the Load
 * event to have created those forms.
 */
using System;
using System.Windows.Forms;


namespace Radio
{
	////设置窗口
	public partial class FrmCommonSet : Form
	{
		////定义变量
		FrmModel frmModel;
		FrmPassword frmPassword;
		#region Initialize 初始化

		public FrmCommonSet()
		{
			InitializeComponent();
			Load += Form_Load;
			btnOk.Click += Btn_Click;
			btnCancel.Click += Btn_Click;
			chkVoxFunc.CheckedChanged += ChkVoxFunc_CheckedChanged;

			//////设置控件
			////超时、SQ、语音
			cboTot.Items.Add(Common.dictLang["1020"]);
			// Index 0 holds a language text, and index n from 1 to 40 shows n*15: index 4 shows 60
			// and index 40 shows 600. LoadData and SaveData exchange the index with ModData, not
			// the number shown.
			for (int i = 1; i <= 40; i++)
			{
				cboTot.Items.Add(i * 15);
			}
			// Squelch items 0 to 9 sit at the index equal to their value, so index and shown value
			// match here.
			for (int i = 0; i <= 9; i++)
			{
				cboSQL.Items.Add(i);
			}
			cboVoice.Items.Add(Common.dictLang["1020"]);
			cboVoice.Items.Add(Common.dictLang["1013"]);
			cboVoice.Items.Add(Common.dictLang["1014"]);

			cboTotWarnTime.Items.Add(Common.dictLang["1020"]);
			// After the language entry at index 0, index n shows n for n from 1 to 10.
			for (int i = 1; i <= 10; i++)
			{
				cboTotWarnTime.Items.Add(i);
			}
			// Display replaces these five entries by position, so their order and count must stay
			// in step with it.
			cboSideKey.Items.Add(Common.dictLang["1028"]);
			cboSideKey.Items.Add(Common.dictLang["1328"]);
			cboSideKey.Items.Add(Common.dictLang["1203"]);
			cboSideKey.Items.Add(Common.dictLang["1108"]);
			cboSideKey.Items.Add(Common.dictLang["1221"]);

			cboVoxLevel.Items.Add(Common.dictLang["1020"]);
			// Vox level uses the same layout as the warning time: a language entry at index 0,
			// then 1 to 9 at their own index.
			for (int i = 1; i <= 9; i++)
			{
				cboVoxLevel.Items.Add(i);
			}

		}
		#endregion

		///封装函数

		//// 显示 呼出窗体
		void Form_Load(object sender, EventArgs e)
		{
			// The child forms exist only from here on; before Load runs, frmModel and frmPassword
			// are null.
			frmModel = new FrmModel();
			ShowForm(panel1, frmModel);
			frmPassword = new FrmPassword();
			ShowForm(panel2, frmPassword);
		}

		//// 封装 窗体呼出函数
		void ShowForm(Panel panel, Form frm)
		{
			// TopLevel must be cleared before Parent is set, because WinForms will not put a
			// top-level form inside another control.
			frm.TopLevel = false;
			frm.Parent = panel;
			frm.FormBorderStyle = FormBorderStyle.None;
			frm.Dock = DockStyle.Fill;
			frm.Show();
		}


		////// 确定 / 取消 按钮控制
		void Btn_Click(object sender, EventArgs e)
		{
			// The switch matches on the control's Name, so renaming either button stops its case
			// from running.
			switch ((sender as Button).Name)
			{
				case "btnOk":
					SaveData();
					Close();
					break;

				case "btnCancel":
					Close();
					break;
			}
		}

		void ChkVoxFunc_CheckedChanged(object sender, EventArgs e)
		{
			cboVoxLevel.Enabled = chkVoxFunc.Checked;
		}

		////语言
		internal void Display()
		{
			frmModel.Display();
			frmPassword.Display();
			SuspendLayout();

			Text = Common.dictLang["1017"];
			btnOk.Text = Common.dictLang["1031"] + "(&O)";
			btnCancel.Text = Common.dictLang["1032"] + "(&C)";
			lblSQL.Text = Common.dictLang["1301"];
			lblTot.Text = Common.dictLang["1302"];
			lblVoice.Text = Common.dictLang["1313"];
			lblTotWarnTime.Text = Common.dictLang["1337"];
			lblSideKey.Text = Common.dictLang["1336"];
			lblVoxLevel.Text = Common.dictLang["1303"];
			chkScramble.Text = Common.dictLang["1338"];
			chkPowSave.Text = Common.dictLang["1318"];
			chkCodeSwitch.Text = Common.dictLang["1342"];
			// Items are overwritten in place rather than rebuilt, so the numeric entries and the
			// list lengths stay as the constructor made them.
			cboTot.Items[0] = Common.dictLang["1020"];
			cboVoice.Items[0] = Common.dictLang["1020"];
			cboVoice.Items[1] = Common.dictLang["1013"];
			cboVoice.Items[2] = Common.dictLang["1014"];
			cboTotWarnTime.Items[0] = Common.dictLang["1020"];
			cboSideKey.Items[0] = Common.dictLang["1028"];
			cboSideKey.Items[1] = Common.dictLang["1328"];
			cboSideKey.Items[2] = Common.dictLang["1203"];
			cboSideKey.Items[3] = Common.dictLang["1108"];
			cboSideKey.Items[4] = Common.dictLang["1221"];
			cboVoxLevel.Items[0] = Common.dictLang["1020"];


			ResumeLayout();
		}

		////数据
		internal void LoadData()
		{
			frmModel.LoadData();
			frmPassword.LoadData();
			SuspendLayout();

			int nData;
			nData = ModData.LoadTOT();
			// Only values at or past the item count fall back to index 0. For example, a stored
			// TOT of 41 selects index 0, because cboTot has 41 items.
			if (nData >= cboTot.Items.Count)
			{
				cboTot.SelectedIndex = 0;
			}
			else
			{
				cboTot.SelectedIndex = nData;
			}
			nData = ModData.LoadSQL();
			if (nData >= cboSQL.Items.Count)
			{
				cboSQL.SelectedIndex = 0;
			}
			else
			{
				cboSQL.SelectedIndex = nData;
			}
			nData = ModData.LoadVoice();
			if (nData >= cboVoice.Items.Count)
			{
				cboVoice.SelectedIndex = 0;
			}
			else
			{
				cboVoice.SelectedIndex = nData;
			}
			nData = ModData.LoadTotWarnTime();
			if (nData >= cboTotWarnTime.Items.Count)
			{
				cboTotWarnTime.SelectedIndex = 0;
			}
			else
			{
				cboTotWarnTime.SelectedIndex = nData;
			}

			nData = ModData.LoadSideKey();
			if (nData >= cboSideKey.Items.Count)
			{
				cboSideKey.SelectedIndex = 0;
			}
			else
			{
				cboSideKey.SelectedIndex = nData;
			}

			////① 扰码选项

			nData = ModData.LoadScrambleEnable();
			// Any value other than 1 leaves the box unchecked.
			if (nData == 1)
			{
				chkScramble.Checked = true;
			}
			else
			{
				chkScramble.Checked = false;
			}

			////⑤ 省电选项
			nData = ModData.LoadPowSave();
			if (nData == 1)
			{
				chkPowSave.Checked = true;
			}
			else
			{
				chkPowSave.Checked = false;
			}
			//codeswitch
			nData = ModData.LoadCodeSwitch();
			if (nData == 1)
			{
				chkCodeSwitch.Checked = true;
			}
			else
			{
				chkCodeSwitch.Checked = false;
			}
			nData = ModData.LoadVoxLevel();
			if (nData >= cboVoxLevel.Items.Count)
			{
				cboVoxLevel.SelectedIndex = 0;
			}
			else
			{
				cboVoxLevel.SelectedIndex = nData;
			}
			nData = ModData.LoadVoxFunc();
			if (nData == 1)
			{
				chkVoxFunc.Checked = true;
			}
			else
			{
				chkVoxFunc.Checked = false;
			}
			// Enabled is set here directly because assigning Checked raises CheckedChanged only
			// when the value actually changes.
			cboVoxLevel.Enabled = chkVoxFunc.Checked;
			ResumeLayout();
		}

		////保存
		internal void SaveData()
		{
			frmModel.SaveData();
			frmPassword.SaveData();
			// SelectedIndex is stored as it is, so cboTot index 4 is saved as 4, not as its shown
			// 60.
			ModData.SaveTOT(cboTot.SelectedIndex);
			ModData.SaveSQL(cboSQL.SelectedIndex);
			ModData.SaveVoice(cboVoice.SelectedIndex);

			ModData.SaveTotWarnTime(cboTotWarnTime.SelectedIndex);
			ModData.SaveSideKey(cboSideKey.SelectedIndex);
			ModData.SaveVoxLevel(cboVoxLevel.SelectedIndex);
			ModData.SaveScrambleEnable((chkScramble.Checked ? 1 : 0));
			ModData.SavePowSave((chkPowSave.Checked ? 1 : 0));
			ModData.SaveCodeSwitch((chkCodeSwitch.Checked ? 1 : 0));
			ModData.SaveVoxFunc((chkVoxFunc.Checked ? 1 : 0));
		}

		////刷新数据
		internal void RefreshAll()
		{
			// Display runs first so the language texts are in place before LoadData selects
			// indices.
			Display();
			LoadData();
		}
	}
}
