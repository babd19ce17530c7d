/*
 * Hosts the main window, which edits one memory image held in ModData.dataBuffer through two child
 * forms embedded in the split panels. Data moves from the controls into the buffer through
 * SaveData and back through LoadData, so the handlers call SaveData before the buffer is saved,
 * cloned or relabelled, and RefreshAll after it has been replaced. Files hold the buffer as Base64
 * text behind a fixed Base64 header; FrmClone dialogs read or write the buffer over addresses 0 to
 * 512. The UI language is kept in Config.lang and the menu check marks, and RefreshAll brings the
 * two into line. A background thread refreshes the clock label once a second.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Ku.util;
using static System.Text.Encoding;
using Convert = System.Convert;

namespace Radio
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Header marker: its UTF-8 bytes in Base64 begin every saved file, and OpenFile rejects
        /// any file that lacks them. At 13 bytes it encodes to 20 characters, which is the length
        /// stripped before the payload is decoded.
        /// </summary>
        private readonly string authString = "Quarelor,W658";
        /// <summary>
        /// Embedded in the upper, fixed-height panel of the splitter by FrmMain_Load; null until
        /// then.
        /// </summary>
        FrmCommonSet frmCommonSet;
        /// <summary>
        /// Embedded in the lower panel by FrmMain_Load and reached by other code through pMain;
        /// null before Load runs.
        /// </summary>
        internal FrmChannel frmChannel;
        /// <summary>
        /// An empty string means the current data has no file on disk, which makes Save fall
        /// through to Save As.
        /// </summary>
        public string curPath = "";
        /// <summary>
        /// 主界面
        /// </summary>
        internal static FrmMain pMain;
        /// <summary>
        /// The designer does not attach Click handlers to the toolbar buttons, so the constructor
        /// routes each one to the matching menu handler. pMain is set here so other forms can call
        /// back into this window.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // Replaces the icon loaded from the form resources with the file at Common.LogoPath.
            this.Icon = new Icon(Common.LogoPath);
            pMain = this;
            // Lets the form see key presses before the focused child control, which the
            // Ctrl+Shift+Alt shortcuts in FrmMain_KeyDown depend on.
            this.KeyPreview = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosing += new FormClosingEventHandler(FrmMain_FormClosing);
            this.KeyDown += new KeyEventHandler(FrmMain_KeyDown);
            tool_New.Click += new EventHandler(Menu_New_Click);
            tool_Open.Click += new EventHandler(Menu_Open_Click);
            tool_Save.Click += new EventHandler(Menu_Save_Click);
            tool_Read.Click += new EventHandler(Menu_Read_Click);
            tool_Write.Click += new EventHandler(Menu_Write_Click);
            tool_About.Click += new EventHandler(Menu_About_Click);
            //编程->可选功能，保留代码不删除
            menu_CommonSet.Visible = false;
            separator1.Visible = false;
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Called before any Common member below is read and before the child forms are
            // created.
            Common.Init();
            frmChannel = new FrmChannel();
            // A form must stop being top-level before it can be given a parent control; setting
            // Parent while TopLevel is true throws.
            frmChannel.TopLevel = false;
            frmChannel.Parent = container.Panel2;
            frmChannel.FormBorderStyle = FormBorderStyle.None;
            frmChannel.Dock = DockStyle.Fill;
            frmCommonSet = new FrmCommonSet();
            frmCommonSet.TopLevel = false;
            frmCommonSet.Parent = container.Panel1;
            frmCommonSet.FormBorderStyle = FormBorderStyle.None;
            frmCommonSet.Dock = DockStyle.Fill;

            frmChannel.Show();
            frmCommonSet.Show();
            // Display can only run once both child forms exist, because it calls their Display
            // methods.
            Display();
            // Loads the bundled template; NewFile does not catch, so a missing or rejected
            // default.data throws out of Load.
            NewFile();
            // A non-zero appConfig.lang fixes the language (1 Chinese, 2 English, enforced in
            // RefreshAll), so the language menu is hidden.
            if (Config.appConfig.lang > 0)
            {
                this.menu_Lang.Visible = false;
            }
            lblPort.Text = "COM" + Config.appConfig.port.ToString();
            lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // A background thread does not keep the process alive after the main window closes.
            Thread th = new Thread(new ThreadStart(UpdateTime)) {IsBackground = true};
            th.Start();
        }
        void UpdateTime()
        {
            // Any exception, including one raised once the form is gone, ends the loop and the
            // thread silently.
            try
            {
                while (true)
                {
                    KuFunction.Invoke(this, new Action(() => { lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }));
                    //更新一次实时时间的时间间隔，单位：毫秒
                    Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes the application settings only on a normal close; the process kill in
            // FrmMain_KeyDown skips this.
            Config.SaveAppConfig();
        }
        void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.Control && e.Alt)
            {
                if (e.KeyCode == Keys.M)
                {
                    // Memory dialog on Ctrl+Shift+Alt+M; the controls are reloaded only if the
                    // dialog reports a change.
                    FrmMemory f = new FrmMemory();
                    f.ShowDialog(this);
                    if (f.flagChanged)
                    {
                        LoadData();
                    }
                }
                if (e.KeyCode == Keys.N)
                {
                    // Ctrl+Shift+Alt+N starts ConfigEditer.exe from the working directory, then
                    // kills this process, so neither FormClosing nor the settings save runs.
                    System.Diagnostics.Process.Start("ConfigEditer.exe");
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
        }
        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_New_Click(object sender, EventArgs e)
        {
            NewFile();
        }
        /// <summary>
        /// 新建
        /// </summary>
        internal void NewFile()
        {
            // Cleared first so the template is never treated as the file to save back to.
            curPath = "";
            string path = Path.Combine(Common.appDir, "res", "default.data");
            OpenFile(path);
            RefreshAll();
            UpdateTitle();
        }
        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Open file...";
            ofd.Filter = "data files (*.data)|*.data";
            ofd.DefaultExt = ".data";
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // curPath is assigned only after OpenFile returns, so a rejected file keeps
                    // the previous path and title.
                    OpenFile(ofd.FileName);
                    curPath = ofd.FileName;
                    RefreshAll();
                    UpdateTitle();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_Save_Click(object sender, EventArgs e)
        {
            // Empty after NewFile, so the first save of new data always asks for a file name.
            if (String.IsNullOrEmpty(curPath))
            {
                Menu_SaveAs_Click(sender, e);
            }
            else
            {
                SaveFile(curPath);
            }
        }
        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_SaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "SaveAs...";
            sfd.Filter = "data files (*.data)|*.data";
            sfd.DefaultExt = ".data";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // SaveFile reports its own errors, so curPath and the title are updated whether or
                // not the write succeeded.
                SaveFile(sfd.FileName);
                curPath = sfd.FileName;
                UpdateTitle();
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 编程
        /// <summary>
        /// 读频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_Read_Click(object sender, EventArgs e)
        {
            // Writes pending control edits into the buffer before the dialog replaces it;
            // RefreshAll afterwards shows whatever the dialog left in the buffer.
            SaveData();
            FrmClone f = new FrmClone();
            f.CloneFlag = ECloneFlag.Read;
            f.AddrBegin = 0;
            f.AddrEnd = 512;
            f.ShowDialog(this);
            RefreshAll();
            UpdateTitle();
        }
        /// <summary>
        /// 写频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_Write_Click(object sender, EventArgs e)
        {
            // Pushes the current control values into the buffer so the write sends what is on
            // screen.
            SaveData();
            FrmClone f = new FrmClone();
            f.CloneFlag = ECloneFlag.Write;
            f.AddrBegin = 0;
            f.AddrEnd = 512;
            f.ShowDialog(this);
        }
        /// <summary>
        /// 可选功能设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_CommonSet_Click(object sender, EventArgs e)
        {
            FrmCommonSet f = new FrmCommonSet();
            f.ShowDialog(this);
        }
        #endregion

        #region 设置
        /// <summary>
        /// 通信端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_Port_Click(object sender, EventArgs e)
        {
            FrmPort f = new FrmPort();
            f.ShowDialog(this);
            lblPort.Text =  "COM" + Config.appConfig.port.ToString();
        }
        /// <summary>
        /// 中文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_CHS_Click(object sender, EventArgs e)
        {
            SetLang("CHS");
        }
        /// <summary>
        /// 英文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_ENG_Click(object sender, EventArgs e)
        {
            SetLang("ENG");
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="lang"></param>
        public void SetLang(string lang)
        {
            // Nothing happens when the requested language is already active. SaveData runs before
            // Config.lang changes so edits are in the buffer when RefreshAll rebuilds the texts
            // and reloads the controls; "CHS" is stored as 1 and anything else as 0.
            if (!Config.lang.Equals(lang))
            {
                ModData.SaveLang(lang.Equals("CHS") ? 1 : 0);
                SaveData();
                Config.lang = lang;
                RefreshAll();
            }
        }
        #endregion

        #region 帮助
        /// <summary>
        /// 关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Menu_About_Click(object sender, EventArgs e)
        {
            FrmAbout f = new FrmAbout();
            f.ShowDialog(this);
        }
        #endregion

        /// <summary>
        /// 显示更新语言
        /// </summary>
        void Display()
        {
            // Every menu and tooltip text comes from Common.dictLang by key, with the access-key
            // suffix appended here rather than taken from the dictionary; the toolbar shares the
            // menu keys, e.g. tool_Save uses "1004" like menu_Save.
            this.SuspendLayout();
            //菜单文件
            this.menu_File.Text = Common.dictLang["1001"] + "(&F)";
            this.menu_New.Text = Common.dictLang["1002"] + "(&N)";
            this.menu_Open.Text = Common.dictLang["1003"] + "(&O)";
            this.menu_Save.Text = Common.dictLang["1004"] + "(&S)";
            this.menu_SaveAs.Text = Common.dictLang["1005"] + "(&A)";
            this.menu_Exit.Text = Common.dictLang["1006"] + "(&Q)";
            //菜单编程
            this.menu_Program.Text = Common.dictLang["1007"] + "(&P)";
            this.menu_Read.Text = Common.dictLang["1008"] + "(&R)";
            this.menu_Write.Text = Common.dictLang["1009"] + "(&W)";
            this.menu_CommonSet.Text = Common.dictLang["1017"];
            //菜单设置
            this.menu_Set.Text = Common.dictLang["1010"] + "(&S)";
            this.menu_Port.Text = Common.dictLang["1011"] + "(&P)";
            this.menu_Lang.Text = Common.dictLang["1012"] + "(&L)";
            this.menu_CHS.Text = Common.dictLang["1013"];
            this.menu_ENG.Text = Common.dictLang["1014"];
            //菜单帮助
            this.menu_Help.Text = Common.dictLang["1015"];
            this.menu_About.Text = Common.dictLang["1016"];

            this.tool_New.ToolTipText = Common.dictLang["1002"];
            this.tool_Open.ToolTipText = Common.dictLang["1003"];
            this.tool_Save.ToolTipText = Common.dictLang["1004"];

            this.tool_Read.ToolTipText = Common.dictLang["1008"];
            this.tool_Write.ToolTipText = Common.dictLang["1009"];

            this.tool_About.ToolTipText = Common.dictLang["1016"];
            // The child forms relabel their own controls, so both must exist before this runs.
            frmChannel.Display();
            frmCommonSet.Display();
            this.ResumeLayout();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            frmCommonSet.LoadData();
            frmChannel.LoadData();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            frmCommonSet.SaveData();
            frmChannel.SaveData();
        }
        /// <summary>
        /// 全部刷新
        /// </summary>
        public void RefreshAll()
        {
            // The menu check marks record the language currently displayed; the items do not
            // toggle themselves, so only this method changes them. Example: appConfig.lang is 2
            // and Chinese is checked, so nlang is "CHS" while Config.lang becomes "ENG"; the marks
            // flip, the language table is reloaded and Display reruns. With appConfig.lang 0,
            // Config.lang as set by SetLang decides.
            string nlang = menu_CHS.Checked ? "CHS" : "ENG";
            if (Config.appConfig.lang == 1)
            {
                Config.lang = "CHS";
            }
            else if(Config.appConfig.lang == 2)
            {
                Config.lang = "ENG";
            }
            if (!nlang.Equals(Config.lang))
            {
                if (Config.lang.Equals("CHS"))
                {
                    this.menu_CHS.Checked = true;
                    this.menu_ENG.Checked = false;   
                }
                else
                {
                    this.menu_CHS.Checked = false;
                    this.menu_ENG.Checked = true;
                }
                Common.InitLang();
                Display();
            }
            // Runs whether or not the language changed, so this is also the buffer-to-controls
            // refresh used after open, new and read.
            LoadData();
        }
        void UpdateTitle()
        {
            // Example: softname "X" and a formatted range "R" give "X [R]"; with curPath "a.data"
            // the title becomes "X [R] [a.data]".
            Text = string.Format("{0} [{1}]", Config.appConfig.softname, Common.FormatFreqRange(Common.freqRange));
            if (!String.IsNullOrEmpty(curPath))
            {
                Text = string.Format("{0} [{1}]", Text, curPath);
            }
        }
        internal void NewFreqRange()
        {
            // Clears the channel list, then refreshes the title so it shows the current
            // Common.freqRange.
            frmChannel.ClearCH();
            UpdateTitle();
        }
        private void OpenFile(string path)
        {
            string base64 = File.ReadAllText(path);
            string auth = Convert.ToBase64String(UTF8.GetBytes(authString));
            // Compares the raw text with the encoded header; a file without it raises an exception
            // carrying dictLang message "9007", which Menu_Open_Click shows.
            if (!base64.StartsWith(auth))
            {
                throw new Exception(Common.dictLang["9007"]);
            }
            base64 = base64.Substring(auth.Length);
            byte[] data = Convert.FromBase64String(base64);
            // Copies the decoded bytes to the start of the buffer; bytes past data.Length keep
            // their earlier values, and a payload longer than the buffer makes BlockCopy throw.
            Buffer.BlockCopy(data, 0, ModData.dataBuffer, 0, data.Length);
        }
        private void SaveFile(string path)
        {
            // Pulls the control values into the buffer first, so the file holds what is on screen.
            SaveData();
            try
            {
                string auth = Convert.ToBase64String(UTF8.GetBytes(authString));
                // Header and payload are encoded separately and joined, which is why OpenFile can
                // strip the header by its encoded length before decoding.
                string base64 = auth + Convert.ToBase64String(ModData.dataBuffer);
                File.WriteAllText(path, base64);
                MessageBox.Show(Common.dictLang["9008"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
