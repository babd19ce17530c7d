using System;
using System.Windows.Forms;

namespace Ku.util
{
    /// <summary>
    /// Bit fields in the image's bytes, and calls onto a control's thread.
    /// </summary>
    public static class KuFunction
    {
        /// <summary>
        /// The len bits of b starting at bit pos, e.g. GetBit(0x60, 5, 2) is 3.
        /// </summary>
        public static int GetBit(byte b, int pos, int len)
        {
            return (b >> pos) & ((1 << len) - 1);
        }

        /// <summary>
        /// Writes value into the len bits of b starting at bit pos, keeps the other bits and
        /// returns the new byte.
        /// </summary>
        public static byte SetBit(ref byte b, int pos, int value, int len)
        {
            int mask = ((1 << len) - 1) << pos;
            b = (byte)((b & ~mask) | ((value << pos) & mask));
            return b;
        }

        /// <summary>
        /// Runs the action on the control's thread.
        /// </summary>
        public static void Invoke(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
