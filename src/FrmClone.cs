/*
 * Copies the byte range AddrBegin to AddrEnd between ModData.dataBuffer and the radio over a
 * serial port. The caller sets CloneFlag and both addresses before showing the form. Shown starts
 * Clone on a background thread. Clone works on a copy of the image and passes each progress step,
 * and the final close, back to the form's thread through KuFunction.Invoke. On success the range
 * is copied back into dataBuffer. A timeout, an unexpected answer byte and any other failure each
 * show their own text before the form closes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ku.util;

namespace Radio
{
    /// <summary>
    /// Copies bytes AddrBegin up to AddrEnd between ModData.dataBuffer and the radio on the port
    /// "COM" + Config.appConfig.port, then closes itself. The radio answers "PROGRAM" with 0x06;
    /// a block is read with 'R', address high, address low, 8 (answer 'W', the same four bytes,
    /// then the 8 bytes) and written with 'W', address high, address low, 8 and the 8 bytes
    /// (answer 0x06); 'E' ends.
    /// </summary>
    public class FrmClone : Form
    {
        // Fields
        private const int blockSize = 8;
        private const byte ack = 0x06;
        public ECloneFlag CloneFlag;
        /// <summary>
        /// AddrBegin is the first byte copied and AddrEnd is the first byte not copied. The loop
        /// takes the range in blockSize steps from AddrBegin.
        /// </summary>
        public int AddrBegin;
        public int AddrEnd;
        private IContainer components = null;
        private ProgressBar progress;
        private Label lblStatus;

        // Methods
        public FrmClone()
        {
            this.InitializeComponent();
            base.Shown += new EventHandler(this.FrmClone_Shown);
        }

        private void FrmClone_Shown(object sender, EventArgs e)
        {
            this.Text = Common.dictLang[this.CloneFlag == ECloneFlag.Read ? "1008" : "1009"];
            // The bar counts bytes. For example, AddrBegin 0 and AddrEnd 0x200 give a Maximum of
            // 512, reached after 64 blocks.
            this.progress.Maximum = this.AddrEnd - this.AddrBegin;
            // Off the UI thread, as FrmMain's clock.
            Thread th = new Thread(new ThreadStart(this.Clone)) { IsBackground = true };
            th.Start();
        }

        private void Clone()
        {
            string error = null;
            // The 1000 ms timeouts make a silent radio raise TimeoutException in ReadByte, which
            // becomes text 9002 below.
            SerialPort port = new SerialPort("COM" + Config.appConfig.port, 9600, Parity.None, 8, StopBits.One);
            port.ReadTimeout = 1000;
            port.WriteTimeout = 1000;
            try
            {
                port.Open();
                // A read goes into a copy, so a failed transfer leaves the image as it was.
                byte[] data = (byte[])ModData.dataBuffer.Clone();
                // This is the handshake: the seven ASCII bytes must be answered by ack before any
                // block is sent.
                port.Write(Encoding.ASCII.GetBytes("PROGRAM"), 0, 7);
                Expect(port, ack);
                for (int addr = this.AddrBegin; addr < this.AddrEnd; addr += blockSize)
                {
                    // (byte)addr keeps only the low 8 bits. For example, a read at 0x0130 sends
                    // 'R', 0x01, 0x30, 8.
                    byte[] cmd = { (byte)(this.CloneFlag == ECloneFlag.Read ? 'R' : 'W'), (byte)(addr >> 8), (byte)addr, blockSize };
                    port.Write(cmd, 0, cmd.Length);
                    if (this.CloneFlag == ECloneFlag.Read)
                    {
                        // A read answer repeats the header with 'W' in place of 'R'. Any byte that
                        // differs throws InvalidDataException, which becomes text 9003.
                        Expect(port, (byte)'W');
                        for (int i = 1; i < cmd.Length; i++)
                        {
                            Expect(port, cmd[i]);
                        }
                        for (int i = 0; i < blockSize; i++)
                        {
                            data[addr + i] = (byte)port.ReadByte();
                        }
                    }
                    else
                    {
                        // On a write the copy still equals dataBuffer, so the radio gets the
                        // current image.
                        port.Write(data, addr, blockSize);
                        Expect(port, ack);
                    }
                    // This counts the bytes done so far. For example, AddrBegin 0x100 and addr
                    // 0x108 give 16.
                    int done = addr + blockSize - this.AddrBegin;
                    // Control.Invoke waits for the form's thread, so the action reads addr for
                    // this block before the loop moves it on.
                    KuFunction.Invoke(this, new Action(() =>
                    {
                        this.progress.Value = done;
                        this.lblStatus.Text = string.Format("{0} 0x{1:X4}", this.Text, addr);
                    }));
                }
                port.Write("E");
                // This is reached only when every block succeeded, so a failed read leaves
                // dataBuffer untouched.
                Buffer.BlockCopy(data, this.AddrBegin, ModData.dataBuffer, this.AddrBegin, this.AddrEnd - this.AddrBegin);
            }
            catch (TimeoutException)
            {
                error = Common.dictLang["9002"];
            }
            catch (InvalidDataException)
            {
                error = Common.dictLang["9003"];
            }
            catch (Exception)
            {
                // This catches everything else, including a port that cannot be opened.
                error = Common.dictLang["9001"] + " COM" + Config.appConfig.port;
            }
            finally
            {
                // Runs on every path, whether or not Open succeeded.
                port.Close();
            }
            // Runs after the port is closed: any message box is owned by this form, and then the
            // form closes.
            KuFunction.Invoke(this, new Action(() =>
            {
                if (error != null)
                {
                    MessageBox.Show(this, error);
                }
                base.Close();
            }));
        }

        private static void Expect(SerialPort port, byte answer)
        {
            // ReadByte can itself throw TimeoutException, which the caller maps to text 9002.
            if (port.ReadByte() != answer)
            {
                throw new InvalidDataException();
            }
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
            this.progress = new ProgressBar();
            this.lblStatus = new Label();
            base.SuspendLayout();
            this.progress.Location = new Point(20, 20);
            this.progress.Name = "progress";
            this.progress.Size = new Size(0x128, 0x17);
            this.progress.TabIndex = 0;
            this.lblStatus.Location = new Point(20, 0x37);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0x128, 0x16);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x150, 0x5a);
            base.Controls.Add(this.progress);
            base.Controls.Add(this.lblStatus);
            base.ControlBox = false;
            base.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "FrmClone";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
        }
    }
}
