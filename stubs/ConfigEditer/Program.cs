// Stand-in for ConfigEditer.exe, the separate settings editor that this project does not hold:
// a window that shows config.ini beside it (softname, lang, port) for editing and saves it back.
using System;
using System.IO;
using System.Windows.Forms;

namespace ConfigEditer
{
    class FrmConfig : Form
    {
        readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini");
        readonly TextBox txtConfig = new TextBox { Multiline = true, Dock = DockStyle.Fill };
        readonly Button btnSave = new Button { Text = "Save", Dock = DockStyle.Bottom };

        FrmConfig()
        {
            Text = path;
            txtConfig.Text = File.Exists(path) ? File.ReadAllText(path) : "";
            btnSave.Click += (sender, e) => File.WriteAllText(path, txtConfig.Text);
            Controls.Add(txtConfig);
            Controls.Add(btnSave);
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new FrmConfig());
        }
    }
}
