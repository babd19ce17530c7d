/*
 * Exercises the main window's menus, the channel grid, the settings panel and the dialogs, mostly
 * by clicking items by name or calling handlers by name. After the steps, each test checks the
 * on-screen texts and the bytes in ModData.dataBuffer. Edit reproduces one grid cell edit: open
 * the editor, type, then leave.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Radio.Model;
using Xunit;

namespace Radio.Tests
{
    /// <summary>
    /// The main window's menus and panels, used as FrmMain joins them.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh main
        /// window.
        /// </summary>
        readonly FrmMain main = Ui.StartMain();

        DataGridView Grid
        {
            get { return Ui.Get<DataGridView>(main.frmChannel, "gridData"); }
        }

        FrmCommonSet Settings
        {
            get { return Ui.Get<FrmCommonSet>(main, "frmCommonSet"); }
        }

        public void Dispose()
        {
            // One test closes the window itself through Exit, so it must not be closed a second
            // time.
            if (!main.IsDisposed)
            {
                main.Close();
            }
        }

        /// <summary>
        /// Opens the grid's editor on a cell of row 0, types text and leaves it.
        /// </summary>
        void Edit(int col, string text)
        {
            Grid.CurrentCell = Grid[col, 0];
            Ui.Call(main.frmChannel, "EditGrid");
            TextBox txtInput = Ui.Get<TextBox>(main.frmChannel, "txtInput");
            ComboBox cboInput = Ui.Get<ComboBox>(main.frmChannel, "cboInput");
            // Only one editor is visible, depending on the column. Its Leave handler is called
            // directly because focus never moves in a test.
            if (txtInput.Visible)
            {
                txtInput.Text = text;
                Ui.Call(main.frmChannel, "TxtInput_Leave", txtInput, EventArgs.Empty);
            }
            else if (cboInput.Visible)
            {
                cboInput.Text = text;
                Ui.Call(main.frmChannel, "CboInput_Leave", cboInput, EventArgs.Empty);
            }
        }

        [Fact]
        public void StartShowsTheDefaultImage()
        {
            // The title is the softname followed by the first of Common.freqRanges, formatted as
            // "400-470MHz".
            Assert.Equal("Radio [400-470MHz]", main.Text);
            Assert.Equal("COM" + Config.appConfig.port, Ui.Get<ToolStripStatusLabel>(main, "lblPort").Text);
            Assert.True(DateTime.TryParse(Ui.Get<ToolStripStatusLabel>(main, "lblTime").Text, out _));
            Assert.Equal(16, Grid.RowCount);
            Assert.All(Grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal("", row.Cells[0].FormattedValue));
            Assert.Equal("Radio", Ui.Get<ComboBox>(Ui.Get<FrmModel>(Settings, "frmModel"), "cboModel").Text);
            Assert.Equal("", Ui.Get<TextBox>(Ui.Get<FrmPassword>(Settings, "frmPassword"), "txtPassword").Text);
            Assert.Equal(41, Ui.Get<ComboBox>(Settings, "cboTot").Items.Count);
            Assert.Equal(5, Ui.Get<ComboBox>(Settings, "cboSideKey").Items.Count);
        }

        [Fact]
        public void NewFromMenuAndToolbarReloadsTheDefaultImage()
        {
            foreach (string item in new[] { "menu_New", "tool_New" })
            {
                Edit(0, "446.5");
                main.curPath = "old.data";
                Ui.Click(main, item);
                Assert.Equal("", Grid[0, 0].FormattedValue);
                Assert.Equal("Radio [400-470MHz]", main.Text);
            }
        }

        [Fact]
        public void SaveWritesTheDataFileAndOpenReadsItBack()
        {
            string path = Path.GetFullPath("saved.data");
            Edit(0, "446.5");
            main.curPath = path;
            // Saving to a set path shows only text 9008.
            Assert.Equal(new[] { Common.dictLang["9008"] }, Ui.WithDialogs(() => Ui.Click(main, "menu_Save")));

            Ui.Click(main, "menu_New");
            Ui.Call(main, "OpenFile", path);
            main.RefreshAll();
            Assert.Equal("446.50000", Grid[0, 0].Value);

            main.curPath = "";
            File.Delete(path);
            // With no path, Save opens the "SaveAs..." dialog instead. That dialog is closed
            // without saving, so no file appears.
            Assert.Equal(new[] { "SaveAs..." }, Ui.WithDialogs(() => Ui.Click(main, "tool_Save")));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void OpenRefusesAFileWithoutTheMarker()
        {
            // The file decodes to 8192 zero bytes but lacks the marker OpenFile looks for.
            File.WriteAllText("plain.data", Convert.ToBase64String(new byte[8192]));
            byte[] before = (byte[])ModData.dataBuffer.Clone();
            Exception refused = Assert.ThrowsAny<Exception>(() => Ui.Call(main, "OpenFile", "plain.data"));
            // The refusal arrives wrapped, with text 9007 as the message of the inner exception.
            Assert.Equal(Common.dictLang["9007"], refused.InnerException.Message);
            // The image is unchanged, so the check comes before anything is copied into
            // dataBuffer.
            Assert.Equal(before, ModData.dataBuffer);
        }

        [Fact]
        public void ChannelGridEditsFrequenciesCodesAndOptions()
        {
            Edit(3, "446.5");
            Edit(1, "447.5");
            Edit(2, "D023I");
            Edit(3, "88.5");
            Edit(4, MemoryChannel.PowerItems[0]);
            Edit(5, MemoryChannel.WideItems[1]);
            Edit(6, MemoryChannel.ScanItems[1]);
            Edit(7, MemoryChannel.BclItems[1]);
            Edit(8, MemoryChannel.ScrbGroupItems[2]);
            main.SaveData();

            // LoadCH decodes row 0 back from the bytes that SaveData wrote. ScrbGroupItems[2] is
            // "3".
            MemoryChannel ch = ModData.LoadCH(0);
            Assert.Equal(
                new[] { "446.50000", "447.50000", "D023I", "88.5", "Low", "Wide", "ON", "Carrier", "3" },
                new[] { ch.RxFreq, ch.TxFreq, ch.Dec, ch.Enc, ch.Power, ch.Wide, ch.Scan, ch.Bcl, ch.ScrbGroup });
        }

        [Fact]
        public void ChannelGridCopiesANewDecodeToTheEncodeAndClearsARow()
        {
            Edit(0, "500");
            // "500" is capped to 470 and also lands in the TX column.
            Assert.Equal("470.00000", Grid[1, 0].Value);
            Edit(2, "d754n");
            // Lower case is accepted and stored in upper case, and the decode is copied to the
            // empty encode cell.
            Assert.Equal("D754N", Grid[3, 0].Value);
            Edit(2, "30");
            Assert.Equal("60.0", Grid[2, 0].Value);
            // A second decode leaves the encode that is already set alone.
            Assert.Equal("D754N", Grid[3, 0].Value);
            Edit(0, "");
            main.SaveData();
            // Emptying RX clears the whole row, which SaveData stores as sixteen 0xFF bytes at
            // addrCh.
            Assert.Equal(Enumerable.Repeat((byte)0xFF, 16), ModData.dataBuffer.Skip(ModData.addrCh).Take(16));
        }

        [Fact]
        public void SettingsPanelStoresEachSettingAndThePassword()
        {
            ComboBox Combo(string name) => Ui.Get<ComboBox>(Settings, name);
            CheckBox Check(string name) => Ui.Get<CheckBox>(Settings, name);
            TextBox password = Ui.Get<TextBox>(Ui.Get<FrmPassword>(Settings, "frmPassword"), "txtPassword");
            Combo("cboSQL").SelectedIndex = 5;
            Combo("cboTot").SelectedIndex = 4;
            Combo("cboVoice").SelectedIndex = 2;
            Combo("cboTotWarnTime").SelectedIndex = 3;
            Combo("cboSideKey").SelectedIndex = 4;
            Combo("cboVoxLevel").SelectedIndex = 7;
            Check("chkVoxFunc").Checked = true;
            Check("chkScramble").Checked = false;
            Check("chkPowSave").Checked = false;
            Check("chkCodeSwitch").Checked = false;
            password.Text = "1234";
            main.SaveData();

            // Each Load method returns the stored index, and each check box reads back as 1 or 0.
            Assert.Equal(new[] { 5, 4, 2, 3, 4, 7, 1, 0, 0, 0 }, new[] {
                ModData.LoadSQL(), ModData.LoadTOT(), ModData.LoadVoice(), ModData.LoadTotWarnTime(),
                ModData.LoadSideKey(), ModData.LoadVoxLevel(), ModData.LoadVoxFunc(),
                ModData.LoadScrambleEnable(), ModData.LoadPowSave(), ModData.LoadCodeSwitch() });
            // The password padding follows FrmPassword.SaveData.
            Assert.Equal(new byte[] { 0x31, 0x32, 0x33, 0x34, 0xFF, 0xFF }, ModData.dataBuffer.Skip(ModData.addrClonePsw).Take(6));

            Ui.Click(main, "menu_New");
            // New resets the settings panel as well as the grid.
            Assert.Equal(0, Combo("cboSQL").SelectedIndex);
            Assert.Equal("", password.Text);
        }

        [Fact]
        public void LanguageSwitchChangesEveryTextAndTheImageBit()
        {
            Edit(0, "446.5");
            Ui.Click(main, "menu_ENG");
            Assert.Equal("File(&F)", Ui.Get<ToolStripMenuItem>(main, "menu_File").Text);
            Assert.Equal("RX Frequency", Grid.Columns[0].HeaderText);
            Assert.Equal("Squelch Level", Ui.Get<Label>(Settings, "lblSQL").Text);
            // Entry 0 of the code list follows the language, while frequencies are kept.
            Assert.Equal("OFF", Grid[2, 0].Value);
            Assert.Equal("446.50000", Grid[0, 0].Value);
            // The image stores the language as 0 for English and 1 for Chinese.
            Assert.Equal(0, ModData.LoadLang());

            Ui.Click(main, "menu_CHS");
            Assert.Equal("文件(&F)", Ui.Get<ToolStripMenuItem>(main, "menu_File").Text);
            Assert.Equal("关", Grid[2, 0].Value);
            Assert.Equal(1, ModData.LoadLang());
        }

        [Fact]
        public void PortDialogSetsThePortAndExitSavesIt()
        {
            int before = Config.appConfig.port;
            Ui.WithDialogs(() => Ui.Click(main, "menu_Port"), dialog =>
            {
                ComboBox cboPort = Ui.Get<ComboBox>(dialog, "cboPort");
                // COM7 is added by the test so it can be selected whatever ports the machine has.
                cboPort.Items.Add("COM7");
                cboPort.SelectedItem = "COM7";
            });
            Assert.Equal("COM7", Ui.Get<ToolStripStatusLabel>(main, "lblPort").Text);

            Ui.Click(main, "menu_Exit");
            Assert.True(main.IsDisposed);
            // Exit writes config.ini with the number taken from "COM7". The last two lines put the
            // earlier port back on disk.
            Assert.Contains("port=7", File.ReadAllLines(Path.Combine(Common.appDir, "config.ini")));
            Config.appConfig.port = before;
            Config.SaveAppConfig();
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            string shown = null;
            Ui.WithDialogs(() => Ui.Click(main, "tool_About"), dialog => shown = Ui.Get<Label>(dialog, "lblName").Text);
            // The default language is Chinese, and the version is read from the assembly.
            Assert.Equal("Radio\r\n版本 " + typeof(FrmMain).Assembly.GetName().Version, shown);
        }

        [Fact]
        public void MemoryMapEditReloadsThePanels()
        {
            int lastRow = -1;
            bool dotRefused = false;
            // Ctrl+Shift+Alt+M opens the memory map dialog.
            Ui.WithDialogs(() => Ui.Call(main, "FrmMain_KeyDown", main, new KeyEventArgs(Keys.M | Keys.Control | Keys.Shift | Keys.Alt)), dialog =>
            {
                TextBox txtAddr = Ui.Get<TextBox>(dialog, "txtAddr");
                KeyPressEventArgs dot = new KeyPressEventArgs('.');
                Ui.Call(dialog, "TxtInput_KeyPress", txtAddr, dot);
                dotRefused = dot.Handled;
                // The address is hexadecimal, and rows hold 16 bytes: 0x1FF5 is 8181, which falls
                // in row 511 (8176 to 8191).
                txtAddr.Text = "1FF5";
                Ui.Call(dialog, "TxtAddr_Leave", txtAddr, EventArgs.Empty);
                lastRow = Ui.Get<DataGridView>(dialog, "gridData").CurrentCell.RowIndex;
                txtAddr.Text = "134";
                Ui.Call(dialog, "TxtAddr_Leave", txtAddr, EventArgs.Empty);
                TextBox txtInput = Ui.Get<TextBox>(dialog, "txtInput");
                txtInput.Text = "05";
                Ui.Call(dialog, "TxtInput_Leave", txtInput, EventArgs.Empty);
            });
            Assert.Equal(511, lastRow);
            Assert.True(dotRefused);
            // Writing 05 at 0x134 shows up as squelch index 5 once the panels reload.
            Assert.Equal(5, Ui.Get<ComboBox>(Settings, "cboSQL").SelectedIndex);
        }
    }
}
