// Stand-in radio, not the device: keeps the radio's 8192-byte image in a file (created blank,
// 0xFF, when missing) and answers the programming protocol on standard input and output.
// Started through socat on a pseudo-terminal linked as COMn, e.g.
//   socat pty,link=COM1,raw,echo=0 EXEC:"mono RadioStandIn.exe radio.bin"
using System;
using System.IO;
using System.Text;

namespace RadioStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : "radio.bin";
            if (!File.Exists(path))
            {
                byte[] blank = new byte[8192];
                for (int i = 0; i < blank.Length; i++)
                {
                    blank[i] = 0xFF;
                }
                File.WriteAllBytes(path, blank);
            }
            byte[] image = File.ReadAllBytes(path);
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            int cmd;
            while ((cmd = input.ReadByte()) >= 0)
            {
                if (cmd == 'P' && Encoding.ASCII.GetString(ReadBytes(input, 6)) == "ROGRAM")
                {
                    output.WriteByte(0x06);
                }
                else if (cmd == 'R' || cmd == 'W')
                {
                    byte[] head = ReadBytes(input, 3);
                    int addr = head[0] << 8 | head[1];
                    if (cmd == 'R')
                    {
                        output.WriteByte((byte)'W');
                        output.Write(head, 0, 3);
                        output.Write(image, addr, head[2]);
                    }
                    else
                    {
                        Buffer.BlockCopy(ReadBytes(input, head[2]), 0, image, addr, head[2]);
                        File.WriteAllBytes(path, image);
                        output.WriteByte(0x06);
                    }
                }
                output.Flush();
            }
            return 0;
        }

        static byte[] ReadBytes(Stream input, int count)
        {
            byte[] data = new byte[count];
            for (int done = 0; done < count; )
            {
                int n = input.Read(data, done, count - done);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                done += n;
            }
            return data;
        }
    }
}
