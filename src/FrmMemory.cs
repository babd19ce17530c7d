/*
 * Hex viewer and editor for ModData.dataBuffer. LoadData lays the buffer out sixteen bytes per
 * grid row, and each row header holds the row number in hex. A double-click, Enter in the grid, or
 * leaving the address box calls EditGrid, which places the hidden txtInput over the current cell
 * and remembers its row, column and old text. Leaving txtInput parses the text as a hex byte,
 * writes it into dataBuffer at row*16+column, and sets flagChanged when the byte differs. The grid
 * shows the buffer as it was when RefreshAll last ran.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;


namespace Radio
{
	/// <summary>
	/// 查看Memory Map。
	/// </summary>
	public partial class FrmMemory : Form
	{
		// 保存当前编辑的行。
		int bakRow;

		// 保存当前编辑的列。
		int bakCol;

		// 暂存修改值
		string strBak;

		// 是否修改了值
		public bool flagChanged;

		/// <summary>
		/// 构造函数。
		/// </summary>
		public FrmMemory()
		{
			InitializeComponent();

			btnClose.Click += new EventHandler(BtnClose_Click);
			gridData.CellMouseDoubleClick
				+= new DataGridViewCellMouseEventHandler(GridData_CellMouseDoubleClick);
			gridData.KeyDown
				+= new KeyEventHandler(GridData_KeyDown);
			txtInput.KeyPress
				+= new KeyPressEventHandler(TxtInput_KeyPress);
			txtInput.Leave +=TxtInput_Leave;
			// One byte needs at most two hex digits. txtAddr's limit of four gives three row
			// digits plus one column digit.
			txtInput.MaxLength = 2;
			txtInput.TextAlign = HorizontalAlignment.Center;
			txtAddr.Leave += new EventHandler(TxtAddr_Leave);
			txtAddr.MaxLength = 4;
			// The address box shares the hex key filter, which refuses '.' only for this box.
			txtAddr.KeyPress += new KeyPressEventHandler(TxtInput_KeyPress);
			txtAddr.GotFocus += new EventHandler(TxtAddr_GotFocus);
			// The grid is filled in the constructor, so it shows the buffer contents as they are
			// at creation time.
			RefreshAll();

			Shown += FrmMemory_Shown;
		}

		void FrmMemory_Shown(object sender, EventArgs e)
		{
			txtAddr.Focus();
		}

		void TxtAddr_GotFocus(object sender, EventArgs e)
		{
			txtAddr.SelectAll();
		}

		void TxtAddr_Leave(object sender, EventArgs e)
		{
			string sAddr=this.txtAddr.Text.PadLeft(4,'0');
			// The first three hex digits give the row and the last one gives the column. For
			// example, "1A3" pads to "01A3", giving row 0x01A = 26 and column 3. Rows from 512 up
			// fall back to row 0.
			int nRow= Convert.ToInt32(sAddr.Substring(0,3),16);
			if(nRow>=512)
			{
				nRow=0;
			}
			int nCol= Convert.ToInt32(sAddr.Substring(3,1),16);
			this.gridData.CurrentCell=this.gridData[nCol,nRow];
			this.EditGrid();
		}

		//////设定输入值
		void TxtInput_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 回车跳转到gridData
			if (e.KeyChar == '\r')
			{
				// Moving focus away from txtInput raises its Leave event, which commits the value.
				// The Enter key itself is then swallowed at the end.
				gridData.Focus();
			}
			// ESC 恢复上一值
			if (e.KeyChar == ((char)27))
			{
				txtInput.Text = strBak;
			}

			// 小数点(仅值输入框)、退格
			if ((e.KeyChar == '.' && sender != txtAddr) || e.KeyChar == (char)0x08)
			{
				// '.' gets through only into txtInput, where it makes the hex parse in
				// TxtInput_Leave fail so the old value comes back.
				return;
			}

			// 数字 0-9
			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				return;
			}

			// 小写 a-f 转换为大写
			if (e.KeyChar >= 'a' && e.KeyChar <= 'f')
			{
				// Subtracting 0x20 turns 'a' to 'f' into 'A' to 'F', which the next test accepts.
				e.KeyChar = (char)(e.KeyChar - 0x20);
			}
			// 大写 A-F
			if (e.KeyChar >= 'A' && e.KeyChar <= 'F')
			{
				return;
			}

			// Every other key is swallowed here, including Enter and Esc after their actions
			// above.
			e.Handled = true;
		}
		/////设置值
		void TxtInput_Leave(object sender, EventArgs e)
		{
			txtInput.Visible = false;

			// Grid
			gridData[bakCol, bakRow].Value = txtInput.Text;

			// Data
			byte nData;
			if (!byte.TryParse(txtInput.Text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out nData))
			{
				// Text that does not parse as one hex byte, such as empty text, restores the value
				// shown before editing and leaves the buffer unchanged.
				gridData[bakCol, bakRow].Value = strBak;
				return;
			}
			// The buffer index is row*16+column, so row 2, column 5 is byte 37. flagChanged is set
			// only when the stored byte actually differs.
			if (nData != ModData.dataBuffer[bakRow * 16 + bakCol])
			{
				ModData.dataBuffer[bakRow * 16 + bakCol] = nData;
				flagChanged = true;
			}
		}

		void BtnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		//// 点击Grid的键盘值
		void GridData_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				EditGrid();
			}
		}
		//// 点击Grid双击输入
		void GridData_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// 非左击
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			EditGrid();
		}
		//// 点击值输入
		void EditGrid()
		{
			//// 记录选中值
			bakRow = gridData.CurrentCell.RowIndex;
			bakCol = gridData.CurrentCell.ColumnIndex;

			// 行列索引异常
			if (bakRow < 0)
			{
				// With a negative index no editor is shown.
				return;
			}
			if (bakCol < 0)
			{
				return;
			}

			strBak = gridData.CurrentCell.FormattedValue.ToString();
			// The display rectangle is relative to the grid, so the grid's own offset is added to
			// place txtInput, which sits beside the grid on the form, over the cell.
			Rectangle rect = gridData.GetCellDisplayRectangle(bakCol, bakRow, true);
			txtInput.Left = rect.Left + gridData.Left;
			txtInput.Top = rect.Top + gridData.Top;
			txtInput.Size = new Size(rect.Width, rect.Height);
			txtInput.Text = strBak;
			txtInput.Visible = true;
			txtInput.Focus();
			txtInput.SelectAll();
		}

		////定义窗体
		void Display()
		{
			gridData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gridData.ColumnHeadersHeight = 28;
			gridData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			gridData.RowHeadersWidth = 58;
			gridData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// Columns are cleared first so that repeated RefreshAll calls do not add a second set
			// of 16.
			gridData.Columns.Clear();
			for (int i = 0; i < 0x10; i++)
			{
				DataGridViewTextBoxColumn gridColumnKeyName = new DataGridViewTextBoxColumn();
				gridColumnKeyName.Width = 48;
				// Sorting is turned off because a row's position gives its address.
				gridColumnKeyName.SortMode = DataGridViewColumnSortMode.NotSortable;
				gridColumnKeyName.HeaderText = i.ToString("X");
				gridData.Columns.Add(gridColumnKeyName);
			}
		}

		////定义数据
		void LoadData()
		{
			int i = 0;
			int rIndex = 0;
			gridData.Rows.Clear();
			DataGridViewRow rowMP = null;
			for (; i < ModData.dataBuffer.Length; i++)
			{
				if (i % 0x10 == 0)
				{
					rowMP = new DataGridViewRow();
					// The header is the row number in three hex digits, so byte 0x130 starts row
					// "013".
					rowMP.HeaderCell.Value = (i / 0x10).ToString("X3");
					rIndex = gridData.Rows.Add(rowMP);
				}
				// Each byte shows as two hex digits in column i % 16. A buffer length that is not
				// a multiple of 16 leaves the end of the last row empty.
				gridData[i % 0x10, rIndex].Value = ModData.dataBuffer[i].ToString("X2");
			}
		}

		////刷新
		public void RefreshAll()
		{
			Display();
			LoadData();
		}
	}
}
