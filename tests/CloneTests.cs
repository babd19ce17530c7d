/*
 * Drives Program > Read and Write from the main window against a separate process that answers the
 * radio protocol. Dispose closes the window, kills that process and puts back the port number
 * saved when the test object was built.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Radio.Tests
{
    /// <summary>
    /// Program > Read and Write through FrmClone, against the stand-in radio on a pseudo-terminal.
    /// </summary>
    public class CloneTests : IDisposable
    {
        readonly FrmMain main = Ui.StartMain();
        readonly int port = Config.appConfig.port;
        Process radio;

        DataGridView Grid
        {
            get { return Ui.Get<DataGridView>(main.frmChannel, "gridData"); }
        }

        public void Dispose()
        {
            main.Close();
            radio.Kill();
            Config.appConfig.port = port;
        }

        [Fact]
        public void WriteSendsTheImageAndReadBringsItBack()
        {
            // With the file gone, the answering program starts from a blank image of 0xFF bytes.
            File.Delete("radio.bin");
            radio = Ui.StartRadio(91, "mono RadioStandIn.exe radio.bin");
            Grid[0, 0].Value = Grid[1, 0].Value = "446.50000";
            Grid[2, 0].Value = Grid[3, 0].Value = "D023N";
            // An empty list of dialog texts means FrmClone finished without showing an error.
            Assert.Empty(Ui.WithDialogs(() => Ui.Click(main, "tool_Write")));
            // Only the first 512 bytes are compared.
            Assert.Equal(ModData.dataBuffer.Take(512), File.ReadAllBytes("radio.bin").Take(512));

            Ui.Click(main, "menu_New");
            Assert.Equal("", Grid[0, 0].Value);
            // New has just emptied the grid, so the values shown after this can only have come
            // back from radio.bin.
            Assert.Empty(Ui.WithDialogs(() => Ui.Click(main, "menu_Read")));
            Assert.Equal("446.50000", Grid[0, 0].Value);
            Assert.Equal("D023N", Grid[3, 0].Value);
        }

        [Fact]
        public void ReadAndWriteRefuseWhenNoRadioAnswers()
        {
            // This process never answers, so every ReadByte times out.
            radio = Ui.StartRadio(92, "sleep 20");
            Grid[0, 0].Value = Grid[1, 0].Value = "446.50000";
            foreach (string item in new[] { "menu_Read", "menu_Write" })
            {
                Assert.Equal(new[] { Common.dictLang["9002"] }, Ui.WithDialogs(() => Ui.Click(main, item)));
                // The grid keeps its value because a failed read only touches FrmClone's copy of
                // the image.
                Assert.Equal("446.50000", Grid[0, 0].Value);
            }
        }
    }
}
