/*
 * A 16-row, nine-column grid of memory channels is edited in place, one cell at a time. A left
 * click or Enter calls EditGrid. It records the cell in bakRow, bakCol and strBak and lays
 * txtInput (columns 0 and 1) or cboInput (columns 2–8) over the cell. KeyPress handlers filter the
 * characters typed. Leave handlers hide the editor, normalize the text, write it back and may fill
 * dependent cells in the same row. LoadData and SaveData copy each row to and from ModData through
 * a MemoryChannel, and Display sets the localized column headers.
 */
using System.Drawing;
using System.Windows.Forms;
using Radio.Model;

namespace Radio
{
    /// <summary>
    /// 摘要:频道安排
    /// </summary>
    public partial class FrmChannel : Form
    {
        /// <summary>
        /// 摘要:选择行
        /// </summary>
        private int bakRow;

        /// <summary>
        /// 摘要:选择列
        /// </summary>
        private int bakCol;

        /// <summary>
        /// BAK:提供InputBox的Leave判断
        /// </summary>
        private string strBak;

        /// <summary>
        /// 频道个数
        /// </summary>
        public int channelCount = 16;

        /// <summary>
        /// 构造器
        /// </summary>
        public FrmChannel()
        {
            // This must run first: the grid and both editors are created inside
            // InitializeComponent, and every line below touches them.
            InitializeComponent();

            #region 事件初始化

            // gridData
            gridData.CellMouseClick += GridData_CellMouseClick;
            // Enter and a left click both lead to EditGrid. Committing happens only in the
            // editors' Leave handlers.
            gridData.KeyDown += GridData_KeyDown;

            // txtInput
            txtInput.KeyPress += TxtInput_KeyPress;
            txtInput.Leave += TxtInput_Leave;
            txtInput.MaxLength = 10;
            txtInput.TextAlign = HorizontalAlignment.Center;

            // cboInput
            cboInput.Leave += CboInput_Leave;
            cboInput.KeyPress += CboInput_KeyPress;

            #endregion

            #region 属性初始化

            // grid
            gridData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridData.ColumnHeadersHeight = 28;
            // This replaces the designer's DisableResizing setting so that the 28-pixel header
            // height set above is applied.
            gridData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            gridData.RowHeadersWidth = 58;

            gridData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridData.Scroll += GridData_Scroll;

            // The nine columns, indices 0–8, are the fixed layout that every gridData[col, row]
            // access in this class relies on.
            gridData.Columns.Clear();
            for (int j = 0; j < 9; j++)
            {
                DataGridViewTextBoxColumn dgvTextBoxColumn = new DataGridViewTextBoxColumn();
                dgvTextBoxColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvTextBoxColumn.Width = 95;
                gridData.Columns.Add(dgvTextBoxColumn);
            }

            gridData.Rows.Clear();
            // Rows are built once, from the value channelCount holds during construction. LoadData
            // and SaveData then address rows 0 to channelCount-1.
            for (int j = 0; j < channelCount; j++)
            {
                DataGridViewRow dgvRow = new DataGridViewRow();
                dgvRow.HeaderCell.Value = (j + 1).ToString();
                // The row is styled after it is added, so Cells[0], [1] and [5] are the cells for
                // the grid's RX, TX and W/N columns.
                gridData.Rows.Add(dgvRow);

                // 灰色背景色
                dgvRow.Cells[0].Style.BackColor = Color.SlateGray; // RX
                dgvRow.Cells[1].Style.BackColor = Color.SlateGray; // TX
                dgvRow.Cells[5].Style.BackColor = Color.SlateGray; // W/N
            }

            // The last column is widened to 112 after the loop gave every column 95.
            gridData.Columns[8].Width = 112;

            #endregion
        }

        /// <summary>
        /// 摘要:清除所有信道
        /// </summary>
        internal void ClearCH()
        {
            // Every cell becomes "", so EditGrid sends the next edit on any row back to the RX
            // column.
            for (int i = 0; i < gridData.Rows.Count; i++)
                for (int j = 0; j < gridData.Columns.Count; j++)
                    gridData[j, i].Value = "";
        }

        /// <summary>
        /// 摘要:cbo键盘事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void CboInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按下回车键
            if (e.KeyChar == 13)
                gridData.Focus();

            // Esc退出
            if (e.KeyChar == 27)
                cboInput.Text = strBak;

            // 退格和小数点无异议
            if (e.KeyChar == 46 || e.KeyChar == 8) return;

            // 对字母大小写进行转换以便进一步判断
            if (cboInput.Text.Length == 0 || cboInput.SelectionLength == cboInput.Text.Length)
            {
                // When the box is empty or its text is fully selected, the keystroke starts a new
                // value. A digit starts a decimal value, and 'd' or 'D' starts a code, stored as
                // upper-case 'D'.
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    return;
                }
                if (e.KeyChar == 'd')
                    e.KeyChar -= (char)32;
                if (e.KeyChar == 'D')
                    return;
            }
            else
            {
                // Otherwise only the first character decides what may follow. For example, after
                // "D0" the digit '8' is rejected, while 'n' passes as 'N'.
                char first = cboInput.Text.ToCharArray()[0];
                if (first == 'D')
                {
                    // Digits after 'D' are limited to 0–7.
                    if (e.KeyChar >= '0' && e.KeyChar <= '7')
                    {
                        return;
                    }
                    if (e.KeyChar == 'n' || e.KeyChar == 'i')
                        e.KeyChar -= (char)32;
                    if (e.KeyChar == 'N' || e.KeyChar == 'I')
                        return;
                }
                else if (first >= '0' && first <= '9')
                {
                    if (e.KeyChar == 46)
                        return;
                    if (e.KeyChar >= '0' && e.KeyChar <= '9')
                    {
                        return;
                    }
                }
            }

            // Everything else is swallowed, including the Enter and Esc characters themselves.
            // Enter's focus change and Esc's text restore have already happened above.
            e.Handled = true; // 相当于屏蔽事件
        }

        /// <summary>
        /// 摘要:cbo失去焦点事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void CboInput_Leave(object sender, System.EventArgs e)
        {
            // The editor is hidden first, so it disappears even when the early returns below skip
            // the write.
            cboInput.Visible = false;
            string inputStr = cboInput.Text;

            // An unchanged value writes nothing. The focus call at the end is then skipped as
            // well.
            if (inputStr.Equals(strBak)) return;

            // 格式化输入DCS
            string combGrid = inputStr;
            // The two code columns are normalized. All other combo columns store the chosen text
            // as it is.
            if (bakCol == 2 || bakCol == 3)
            {
                // Input that is empty or starts with anything other than 'D' or a digit becomes
                // the first QtDqtCode entry.
                combGrid = MemoryChannel.QtDqtCode[0];
                try
                {
                    if (inputStr.Length > 0)
                    {
                        char first = inputStr.ToCharArray()[0];
                        if (first == 'D' || first == 'd')
                        {
                            // Val reads the leading number after the 'D', and values above 777 are
                            // capped. "D23" gives "D023N", "D9" gives "D009N", and "D999" gives
                            // "D777N".
                            double val = Microsoft.VisualBasic.Conversion.Val(inputStr.Substring(1));
                            if (val > 777) val = 777;
                            // The 'I' suffix is read only at index 4. So "D023I" keeps 'I', while
                            // "D23I" has only four characters and becomes "D023N".
                            if (inputStr.Length >= 5 && inputStr.Substring(4, 1).Equals("I"))
                                combGrid = string.Format("D{0:000}I", val);
                            else
                                combGrid = string.Format("D{0:000}N", val);
                        }
                        else if (first >= '0' && first <= '9')
                        {
                            // A decimal value is clamped to 60–259.9 and shown with one decimal.
                            // For example, "67" gives "67.0", "5" gives "60.0" and "300" gives
                            // "259.9".
                            double val = Microsoft.VisualBasic.Conversion.Val(inputStr);
                            if (val < 60) val = 60;
                            else if (val > 259.9) val = 259.9;
                            combGrid = string.Format("{0:0.0}", val);
                        }
                    }
                }
                catch
                {
                    // Any exception during formatting leaves the cell untouched and does not
                    // return focus to the grid.
                    return;
                }
                // While both code columns still hold the first QtDqtCode entry, setting the decode
                // column also copies the value to column 3. Once either column differs, the two
                // are edited independently.
                if (bakCol == 2
                    && gridData[2, bakRow].Value.Equals(MemoryChannel.QtDqtCode[0])
                    && gridData[3, bakRow].Value.Equals(MemoryChannel.QtDqtCode[0]))
                {
                    // 同步设定发射DCS
                    gridData[3, bakRow].Value = combGrid;
                }
            }
            // Cells in columns 2 and 3 whose text equals the dictLang "1341" entry are then
            // replaced by the "1028" entry. This runs after every committed edit, not only edits
            // to those columns.
            gridData[bakCol, bakRow].Value = combGrid;

            // 恢复文档信道
            if (gridData[2, bakRow].Value.Equals(Common.dictLang["1341"]))
                gridData[2, bakRow].Value = Common.dictLang["1028"];
            if (gridData[3, bakRow].Value.Equals(Common.dictLang["1341"]))
                gridData[3, bakRow].Value = Common.dictLang["1028"];

            // Returning focus to the grid lets the arrow keys and Enter keep working on the cell
            // just edited.
            gridData.Focus(); // 切换焦点
        }

        /// <summary>
        /// 摘要:txt键盘事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void TxtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按下回车键
            if (e.KeyChar == 13)
                gridData.Focus();

            // Esc退出
            if (e.KeyChar == 27)
                txtInput.Text = strBak;

            // 判断输入是否合法
            if (e.KeyChar == 46 || e.KeyChar == 8) return; // 小数点或退格
            // Only digits, '.' and backspace reach the text box. Any other key, including Enter
            // and Esc after their effects above, is marked handled.
            if (e.KeyChar >= '0' && e.KeyChar <= '9') return; // 数字
            if (e.KeyChar == '.') return; // 英语句号
            e.Handled = true;
        }

        /// <summary>
        /// 摘要:txt失去焦点事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void TxtInput_Leave(object sender, System.EventArgs e)
        {
            // As with the combo box, the editor is hidden before any check so that it never stays
            // over the grid.
            txtInput.Visible = false;
            string inputStr = txtInput.Text;

            // If the text still equals strBak, nothing is written and the row's other cells are
            // left alone.
            if (inputStr.Equals(strBak)) return;

            // The RX column controls the whole row. Clearing it blanks columns 1–8, and the write
            // below then blanks column 0 itself.
            if (bakCol == 0)
            {
                if (string.IsNullOrEmpty(inputStr))
                {
                    for (int i = 1; i < 9; i++)
                        gridData[i, bakRow].Value = "";
                }
                else
                {
                    inputStr = MemoryChannel.AdjustFreq(inputStr);
                    // A blank decode column marks a row that has never been filled. The row then
                    // gets TX equal to RX, the first code in both code columns, PowerItems[1], and
                    // the first entry of each remaining list.
                    if ("".Equals(gridData[2, bakRow].FormattedValue))
                    {
                        gridData[1, bakRow].Value = inputStr;
                        gridData[2, bakRow].Value = MemoryChannel.QtDqtCode[0];
                        gridData[3, bakRow].Value = MemoryChannel.QtDqtCode[0];
                        gridData[4, bakRow].Value = MemoryChannel.PowerItems[1];
                        gridData[5, bakRow].Value = MemoryChannel.WideItems[0];
                        gridData[6, bakRow].Value = MemoryChannel.ScanItems[0];
                        gridData[7, bakRow].Value = MemoryChannel.BclItems[0];
                        gridData[8, bakRow].Value = MemoryChannel.ScrbGroupItems[0];
                    }
                }
            }
            else if (bakCol == 1)
            {
                // Clearing TX blanks only the encode column, so EditGrid will send later clicks on
                // column 3 back to TX.
                if (string.IsNullOrEmpty(inputStr))
                {
                    gridData[3, bakRow].Value = "";
                }
                else
                {
                    inputStr = MemoryChannel.AdjustFreq(inputStr);
                    // A newly set TX on a row with no encode code gets the first QtDqtCode entry.
                    if ("".Equals(gridData[3, bakRow].FormattedValue))
                    {
                        gridData[3, bakRow].Value = MemoryChannel.QtDqtCode[0];
                    }
                }
            }
            // The text written here is the AdjustFreq result for non-empty input, or "" when the
            // box was cleared.
            gridData[bakCol, bakRow].Value = inputStr;

            // 恢复文档信道
            if (gridData[2, bakRow].Value.Equals(Common.dictLang["1341"]))
                gridData[2, bakRow].Value = Common.dictLang["1028"];
            if (gridData[3, bakRow].Value.Equals(Common.dictLang["1341"]))
                gridData[3, bakRow].Value = Common.dictLang["1028"];

            gridData.Focus(); // 切换焦点
        }

        /// <summary>
        /// 摘要:单击编辑一个单元格
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void GridData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks with other buttons, and clicks on the column header row (RowIndex -1), open
            // no editor.
            if (e.Button != MouseButtons.Left || e.RowIndex < 0) return; // 只编辑左键单击
            EditGrid();
        }

        /// <summary>
        /// 摘要:Enter键编辑一个单元格
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void GridData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Marking the key handled stops further processing, so the cell opened is the
                // current one.
                e.Handled = true;
                EditGrid();
            }
        }

        /// <summary>
        /// 摘要:隐藏编辑控件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void GridData_Scroll(object sender, ScrollEventArgs e)
        {
            // Editors are placed from the cell's display rectangle when they open. After a scroll
            // they would cover a different cell, so they are hidden.
            if (txtInput.Visible)
                txtInput.Hide();
            if (cboInput.Visible)
                cboInput.Hide();
        }

        /// <summary>
        /// 摘要:用来判断并编辑行列
        /// </summary>
        private void EditGrid()
        {
            // Of the cells painted SlateGray in the constructor (RX, TX and W/N), only W/N cannot
            // be opened.
            if (gridData.CurrentCell.ColumnIndex > 1 && gridData.CurrentCell.Style.BackColor == Color.SlateGray)
                return;

            // 获取所选对象的位置
            bakRow = gridData.CurrentCell.RowIndex;
            // These two fields are read later by whichever Leave handler commits the edit. The
            // redirects below may still change bakCol.
            bakCol = gridData.CurrentCell.ColumnIndex;

            if (bakRow < 0) return;
            if (bakCol < 0) return;

            // 0.判断频率、DCS必须从RX频率开始设定
            if (bakCol != 0 && "".Equals(gridData[0, bakRow].FormattedValue))
                bakCol = 0;

            // 判断TX发射DCS必须先设定TX频率
            if (bakCol == 3 && "".Equals(gridData[1, bakRow].FormattedValue))
                bakCol = 1;

            // 选中指定单元格
            gridData.CurrentCell = gridData[bakCol, bakRow];

            // 获取所选单元格的物理位置坐标
            strBak = gridData.CurrentCell.FormattedValue.ToString();
            // With cutOverflow true, the rectangle covers only the visible part of the cell and is
            // relative to the grid. Adding gridData.Left and Top turns it into form coordinates,
            // because the editors sit on the form beside the grid.
            Rectangle rect = gridData.GetCellDisplayRectangle(bakCol, bakRow, true);

            // 显示编辑控件并进行定位、输入状态和格式
            if (bakCol == 0 || bakCol == 1)
            {
                txtInput.Left = rect.Left + gridData.Left;
                txtInput.Top = rect.Top + gridData.Top;
                txtInput.Size = new Size(rect.Width, rect.Height);
                txtInput.Text = strBak;
                txtInput.MaxLength = 10;
                txtInput.Visible = true;
                txtInput.Focus();
                // Selecting all text makes the first keystroke replace the value. It also puts
                // TxtInput_KeyPress in a state where every allowed character is accepted.
                txtInput.SelectAll();
            }
            else
            {
                cboInput.Left = rect.Left + gridData.Left;
                cboInput.Top = rect.Top + gridData.Top;
                cboInput.Size = new Size(rect.Width, rect.Height);
                cboInput.DropDownWidth = rect.Width;

                // 动态变换显示列表
                cboInput.Items.Clear();
                // The list style is reset on each open. Only the code columns switch to DropDown
                // so free text can be typed, with MaxLength 5 fitting a code such as "D023N".
                cboInput.DropDownStyle = ComboBoxStyle.DropDownList;
                switch (bakCol)
                {
                    case 2:
                    case 3:
                        cboInput.Items.AddRange(MemoryChannel.QtDqtCode);
                        cboInput.DropDownStyle = ComboBoxStyle.DropDown;
                        cboInput.MaxLength = 5;
                        break;
                    case 4:
                        cboInput.Items.AddRange(MemoryChannel.PowerItems);
                        break;
                    case 5:
                        cboInput.Items.AddRange(MemoryChannel.WideItems);
                        break;
                    case 6:
                        cboInput.Items.AddRange(MemoryChannel.ScanItems);
                        break;
                    case 7:
                        cboInput.Items.AddRange(MemoryChannel.BclItems);
                        break;
                    case 8:
                        cboInput.Items.AddRange(MemoryChannel.ScrbGroupItems);
                        break;
                    default:
                        cboInput.Items.AddRange(MemoryChannel.CommonItems);
                        break;
                }

                // The box shows the cell's current text, which is also the strBak value the Leave
                // handler compares against.
                cboInput.Text = strBak;
                cboInput.Visible = true;
                cboInput.Focus();
            }
        }

        /// <summary>
        /// 展示
        /// </summary>
        internal void Display()
        {
            // 设置文本
            gridData.Columns[0].HeaderText = Common.dictLang["1100"];
            // Header texts come from Common.dictLang each time Display runs, so a language change
            // is applied by calling it again.
            gridData.Columns[1].HeaderText = Common.dictLang["1101"];
            gridData.Columns[2].HeaderText = Common.dictLang["1102"];
            gridData.Columns[3].HeaderText = Common.dictLang["1103"];
            gridData.Columns[4].HeaderText = Common.dictLang["1106"];
            gridData.Columns[5].HeaderText = Common.dictLang["1105"];
            gridData.Columns[6].HeaderText = Common.dictLang["1107"];
            gridData.Columns[7].HeaderText = Common.dictLang["1104"];
            gridData.Columns[8].HeaderText = Common.dictLang["1110"];
        }

        /// <summary>
        /// 摘要:加载设置
        /// </summary>
        internal void LoadData()
        {
            // Layout is suspended on the form while the cells are filled and resumed once at the
            // end.
            SuspendLayout();
            for (int i = 0; i < channelCount; i++)
            {
                // Each row i is filled from ModData.LoadCH(i), in the same column order that
                // SaveData reads back.
                MemoryChannel channel = ModData.LoadCH(i);
                gridData[0, i].Value = channel.RxFreq;
                gridData[1, i].Value = channel.TxFreq;
                gridData[2, i].Value = channel.Dec;
                gridData[3, i].Value = channel.Enc;
                gridData[4, i].Value = channel.Power;
                gridData[5, i].Value = channel.Wide;
                gridData[6, i].Value = channel.Scan;
                gridData[7, i].Value = channel.Bcl;
                gridData[8, i].Value = channel.ScrbGroup;
            }
            ResumeLayout();
        }

        /// <summary>
        /// 摘要:保存频道
        /// </summary>
        internal void SaveData()
        {
            // Focusing the grid first makes any open editor lose focus. Its Leave handler then
            // commits the pending text before the rows are read.
            gridData.Focus();
            for (int i = 0; i < channelCount; i++)
            {
                MemoryChannel channel = new MemoryChannel();
                // FormattedValue is used because a cell that was never set has a null Value. Its
                // formatted value is the style's NullValue, an empty string by default.
                channel.RxFreq = gridData[0, i].FormattedValue.ToString();
                channel.TxFreq = gridData[1, i].FormattedValue.ToString();

                channel.Dec = gridData[2, i].FormattedValue.ToString();
                channel.Enc = gridData[3, i].FormattedValue.ToString();

                channel.Power = gridData[4, i].FormattedValue.ToString();
                channel.Wide = gridData[5, i].FormattedValue.ToString();
                channel.Scan = gridData[6, i].FormattedValue.ToString();
                channel.Bcl = gridData[7, i].FormattedValue.ToString();
                channel.ScrbGroup = gridData[8, i].FormattedValue.ToString();

                // Rows are saved by index, so row i always goes to ModData slot i.
                ModData.SaveCH(i, channel);
            }
        }

        /// <summary>
        /// 摘要:刷新
        /// </summary>
        internal void RefreshAll()
        {
            // Headers are set before the data is loaded.
            Display();
            LoadData();
        }

        /// <summary>
        /// 获取输入焦点
        /// </summary>
        internal void TransferFocus()
        {
            gridData.Focus();
        }
    }
}
