using System;

namespace Ku.util
{
    /// <summary>
    /// Number formats of the image. All of them store the least significant byte first.
    /// </summary>
    public static class KuConvert
    {
        public static int BytesToInt(byte[] data)
        {
            return data[0] | data[1] << 8 | data[2] << 16 | data[3] << 24;
        }

        /// <summary>
        /// Two BCD digits a byte: { 0x00, 0x20, 0x65, 0x14 } is 14652000. A nibble above 9, as in
        /// a blank 0xFF byte, throws.
        /// </summary>
        public static int BcdToDec(byte[] data)
        {
            int value = 0;
            for (int i = data.Length - 1; i >= 0; i--)
            {
                int high = data[i] >> 4;
                int low = data[i] & 0x0F;
                if (high > 9 || low > 9)
                {
                    throw new FormatException("Not a BCD byte: " + data[i].ToString("X2"));
                }
                value = value * 100 + high * 10 + low;
            }
            return value;
        }

        /// <summary>
        /// Inverse of BcdToDec, in len bytes.
        /// </summary>
        public static byte[] BcdFromDec(int value, int len)
        {
            byte[] data = new byte[len];
            for (int i = 0; i < len; i++)
            {
                data[i] = (byte)(value % 10 + (value / 10 % 10 << 4));
                value /= 100;
            }
            return data;
        }
    }
}
