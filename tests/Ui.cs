using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Radio.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: private controls and handlers by name.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
        }

        public static void Click(object owner, string item)
        {
            Get<ToolStripItem>(owner, item).PerformClick();
        }

        /// <summary>
        /// The main window as Program starts it, in the language the designer checks.
        /// </summary>
        public static FrmMain StartMain()
        {
            Directory.SetCurrentDirectory(Common.appDir);
            Config.lang = "CHS";
            FrmMain main = new FrmMain();
            main.Show();
            return main;
        }

        /// <summary>
        /// Runs action; each dialog it opens, but FrmClone that closes itself, goes to onDialog and
        /// is then closed. Returns the dialogs' texts (a message box's message).
        /// </summary>
        public static List<string> WithDialogs(Action action, Action<Form> onDialog = null)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is FrmClone)).ToArray())
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", Members);
                    texts.Add(message != null ? (string)message.GetValue(dialog) : dialog.Text);
                    onDialog?.Invoke(dialog);
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// A pseudo-terminal linked as COMn in the working folder, with command on its other end.
        /// </summary>
        public static Process StartRadio(int port, string command)
        {
            string link = "COM" + port;
            File.Delete(link);
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,link=" + link + ",raw,echo=0 \"EXEC:" + command + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(link); i++)
            {
                Thread.Sleep(100);
            }
            Config.appConfig.port = port;
            return socat;
        }
    }
}
