/*
 * Holds an 8 KB image of the radio's memory and converts between its raw bytes and the values the
 * forms show. Each Load/Save pair reads or writes fixed offsets in the shared static dataBuffer,
 * either as whole bytes or as bit fields through KuFunction.GetBit/SetBit. Channel records are
 * 16-byte blocks starting at addrCh, and their scan flags are kept separately as a bitmap at
 * addrChScanList. LoadFreqRange has to run before channels are loaded, because the frequency
 * converters check values against Common.freqRange.
 */
using System;
using Radio.Model;
using Ku.util;

namespace Radio
{
    class ModData
    {
        public static byte[] dataBuffer = new byte[8192];

        /// <summary>
        /// Also the size of one channel record, so channel n starts at 0x10 + 16*n, e.g. channel 2
        /// at 0x30.
        /// </summary>
        public const int addrCh = 0x10;
        public const int addrMainSet = 0x110;
        public const int addrMainSet2 = 0x120;
        public const int addrMainSet3 = 0x130;
        public const int addrChScanList = 0x17e;
        public const int addrFreqRange = 440;
        public const int addrClonePsw = 752;

        #region Main
  
        /// <summary>
        /// Fills the whole image with 0xFF, then zeroes the two scan-bitmap bytes so that channels
        /// 0 to 15 do not start with every scan flag set.
        /// </summary>
        internal static void Init()
        {
            for (int i = 0; i < dataBuffer.Length; i++)
            {
                dataBuffer[i] = 0xFF;
            }
            dataBuffer[addrChScanList] = 0x00;
            dataBuffer[addrChScanList + 1] = 0x00;
        }

        internal static int LoadSideKey()
        {
            // Reads byte 285, the same byte SaveSideKey writes, and halves it: stored 4, 6 and 8
            // give 1, 2 and 3, stored 12 gives 4, and any other value, including 0xFF, gives 0.
            int side = dataBuffer[257 + 28] / 2;

            if (side >= 2 && side <= 4)
            {
                side--;
            }
            else if (side == 6)
            {
                side = 4;
            }
            else
            {
                side = 0;
            }
            return side;
        }

        internal static void SaveSideKey(int v)
        {
            // Inverse of LoadSideKey: 4 is stored as 12, 1 to 3 as (v+1)*2 = 4, 6 and 8, and 0
            // stays 0.
            if (v == 4)
            {
                v = 12;
            }
            else if (v > 0)
            {
                v = (v + 1) * 2;
            }
            dataBuffer[285] = (byte)v;
        }

        internal static int LoadScrambleEnable()
        {
            // On/off settings like this one are single-width bit fields, unlike whole-byte
            // settings such as voice or TOT, which are stored as raw values cast to byte.
            return KuFunction.GetBit(dataBuffer[addrMainSet + 28], 0, 1);
        }

        internal static void SaveScrambleEnable(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet + 28], 0, v, 1);
        }

        internal static int LoadVoice()
        {
            return dataBuffer[addrMainSet2 + 15];
        }

        internal static void SaveVoice(int v)
        {
            dataBuffer[addrMainSet2 + 15] = (byte)v;
        }

        internal static int LoadTOT()
        {
            return dataBuffer[addrMainSet3];
        }

        internal static void SaveTOT(int v)
        {
            dataBuffer[addrMainSet3] = (byte)v;
        }

        internal static int LoadTotWarnTime()
        {
            return dataBuffer[addrMainSet3+1];
        }

        internal static void SaveTotWarnTime(int v)
        {
            dataBuffer[addrMainSet3 + 1] = (byte)v;
        }

        internal static int LoadCodeSwitch()
        {
            return KuFunction.GetBit(dataBuffer[addrMainSet3 + 2], 0, 1);
        }

        internal static void SaveCodeSwitch(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet3 + 2], 0, v, 1);
        }

        internal static int LoadSQL()
        {
            return dataBuffer[addrMainSet3 + 4];
        }

        internal static void SaveSQL(int v)
        {
            dataBuffer[addrMainSet3 + 4] = (byte)v;
        }

        internal static int LoadPowSave()
        {
            return KuFunction.GetBit(dataBuffer[addrMainSet3 + 5], 0, 1);
        }

        internal static void SavePowSave(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet3 + 5], 0, v, 1);
        }

        internal static int LoadVoxLevel()
        {
            return dataBuffer[addrMainSet3 + 10];
        }

        internal static void SaveVoxLevel(int v)
        {
            dataBuffer[addrMainSet3 + 10] = (byte)v;
        }

        internal static int LoadVoxFunc()
        {
            return KuFunction.GetBit(dataBuffer[addrMainSet3 + 9], 0, 1);
        }

        internal static void SaveVoxFunc(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet3 + 9], 0, v, 1);
        }

        internal static int LoadLang()
        {
            // Language is the only main setting here whose flag sits at bit 5 rather than bit 0.
            return KuFunction.GetBit(dataBuffer[addrMainSet + 2], 5, 1);
        }

        internal static void SaveLang(int v)
        {
            KuFunction.SetBit(ref dataBuffer[addrMainSet + 2], 5, v, 1);
        }

        internal static int LoadFreqRange()
        {
            // Byte 5 of the 8-byte range block identifies the range: its position in this table is
            // the index into Common.freqRanges. This table must match the one in SaveFreqRange.
            byte[] magic = { 0x01, 0x53, 0x63, 0x43, 0x33, 0x73 };
            int index;
            for (index = 0; index < magic.Length; index++)
            {
                if (dataBuffer[addrFreqRange+5] == magic[index])
                {
                    break;
                }
            }
            // A byte missing from the table, such as 0xFF in a blank image, falls back to range 0.
            if (index == magic.Length)
            {
                index = 0;
            }
            // FreqFromData and FreqFromIntData check against this range, so it has to be loaded
            // before channels are read.
            Common.freqRange = Common.freqRanges[index];
            return index;
        }

        internal static void SaveFreqRange(int freqIndex)
        {
            byte[] magic={0x01, 0x53, 0x63, 0x43, 0x33, 0x73};
            // Updates the active range as well as the stored block, so later frequency checks use
            // the new limits at once.
            Common.freqRange = Common.freqRanges[freqIndex];
            dataBuffer[addrFreqRange] = 0x50;
            // Only bytes 1 and 5 depend on the index: byte 1 has one value for index 0 and another
            // for every other index, and byte 5 comes from the shared table so that LoadFreqRange
            // can recover the index.
            dataBuffer[addrFreqRange + 1] = (byte)(freqIndex==0 ? 0x32 : 0x33);
            dataBuffer[addrFreqRange + 2] = 0x32;
            dataBuffer[addrFreqRange + 3] = 0x30;
            dataBuffer[addrFreqRange + 4] = 0x37;
            dataBuffer[addrFreqRange + 5] = magic[freqIndex];
            dataBuffer[addrFreqRange + 6] = 0xF8;
            dataBuffer[addrFreqRange + 7] = 0xFF;
        }

        #endregion

        #region Channel

        /// <summary>
        /// Builds a channel from its 16-byte record: bytes 0-3 hold receive, 4-7 transmit, 8-9 and
        /// 10-11 the decode and encode tones, and bytes 12, 13 and 15 hold flag bits. Any
        /// exception, or a receive frequency that fails to convert, yields a cleared channel.
        /// </summary>
        internal static MemoryChannel LoadCH(int index)
        {
            int itemIndex;
            int addr = addrCh + addrCh * index;
            MemoryChannel ch = new MemoryChannel();
            try
            {
                // Bit 6 of byte 15 selects the record format. When it is clear, the frequency is
                // read as a plain integer rather than BCD, transmit is set equal to receive, and
                // both tones get the no-code text.
                itemIndex = KuFunction.GetBit(dataBuffer[addr+15], 6, 1);
                if (itemIndex == 0)
                {   //0:NoCode;  1:CTCSS/DCS
                    byte[] bb = new byte[4];
                    Buffer.BlockCopy(dataBuffer, addr + 0, bb, 0, 4); //0
                    ch.RxFreq = FreqFromIntData(bb);
                    if (string.IsNullOrEmpty(ch.RxFreq))
                    {
                        return ch.Clear();
                    }

                    ch.TxFreq = FreqFromIntData(bb);
                    ch.Dec = ch.Enc = Common.dictLang["1341"];
                }
                else
                {
                    byte[] bb = new byte[4];
                    Buffer.BlockCopy(dataBuffer, addr + 0, bb, 0, 4); //0
                    ch.RxFreq = FreqFromData(bb);
                    if (string.IsNullOrEmpty(ch.RxFreq))
                    {
                        return ch.Clear();
                    }

                    Buffer.BlockCopy(dataBuffer, addr + 4, bb, 0, 4); //4
                    ch.TxFreq = FreqFromData(bb);
                    bb = new byte[2];
                    Buffer.BlockCopy(dataBuffer, addr + 8, bb, 0, 2);    //Dec
                    ch.Dec = QtDqtFromData(bb);
                    // With no valid transmit frequency, the encode tone is left empty instead of
                    // being read.
                    if (string.IsNullOrEmpty(ch.TxFreq))
                    {
                        ch.Enc = "";
                    }
                    else
                    {
                        Buffer.BlockCopy(dataBuffer, addr + 10, bb, 0, 2); //Enc
                        ch.Enc = QtDqtFromData(bb);
                    }
                }

                itemIndex = KuFunction.GetBit(dataBuffer[addr + 12], 3,2);   //BCL
                // Values past the end of BclItems fall back to item 0; the other list lookups have
                // no such check, so an out-of-range index throws and the catch returns a cleared
                // channel.
                if (itemIndex >= MemoryChannel.BclItems.Length)
                {
                    itemIndex = 0;
                }
                ch.Bcl = MemoryChannel.BclItems[itemIndex];

                itemIndex = KuFunction.GetBit(dataBuffer[addr + 13], 4, 1);  //Wide Band
                ch.Wide = MemoryChannel.WideItems[itemIndex];

                itemIndex = KuFunction.GetBit(dataBuffer[addr + 13], 5, 1);
                ch.Power = MemoryChannel.PowerItems[itemIndex];

                itemIndex = KuFunction.GetBit(dataBuffer[addr + 15], 0, 3);
                ch.ScrbGroup = MemoryChannel.ScrbGroupItems[itemIndex];

                itemIndex = GetScanFlag(index);
                ch.Scan = MemoryChannel.ScanItems[itemIndex];

            }
            catch
            {
                return ch.Clear();
            }
            return ch;
        }

        /// <summary>
        /// Writes a channel back to its record and to the scan bitmap. Only when the decode tone
        /// differs from the text LoadCH uses for uncoded channels does it set the format bit and
        /// write frequencies and tones; otherwise those bytes keep what they held. Each option is
        /// stored as the index of the first list item equal to the channel's text, and a text that
        /// matches no item leaves those bits untouched.
        /// </summary>
        internal static void SaveCH(int index, MemoryChannel ch)
        {
            int itemIndex;
            int addr =addrCh + addrCh * index;
            if (string.IsNullOrEmpty(ch.RxFreq))
            {    //EMPTY CHNNEL
                // An empty receive frequency means an empty channel: all 16 bytes become 0xFF and
                // its scan flag is cleared.
                for (itemIndex = 0; itemIndex < addrCh; itemIndex++)
                {
                    dataBuffer[addr + itemIndex] = 0xFF;
                }
                SetScanFlag(index, 0);
                return;
            }
            if (!ch.Dec.Equals(Common.dictLang["1341"]))
            {
                KuFunction.SetBit(ref dataBuffer[addr + 15], 6, 1, 1);
                byte[] dd = FreqToData(ch.RxFreq);
                for (itemIndex = 0; itemIndex < dd.Length; itemIndex++)
                {
                    dataBuffer[addr + 0 + itemIndex] = dd[itemIndex];
                }
                dd = FreqToData(ch.TxFreq);
                for (itemIndex = 0; itemIndex < dd.Length; itemIndex++)
                {
                    dataBuffer[addr + 4 + itemIndex] = dd[itemIndex];
                }
                dd = QtDqtToData(ch.Dec);
                for (itemIndex = 0; itemIndex < dd.Length; itemIndex++)
                {
                    dataBuffer[addr + 8 + itemIndex] = dd[itemIndex];
                }
                dd = QtDqtToData(ch.Enc);
                for (itemIndex = 0; itemIndex < dd.Length; itemIndex++)
                {
                    dataBuffer[addr + 10 + itemIndex] = dd[itemIndex];
                }
            }
            for (itemIndex = 0; itemIndex < MemoryChannel.BclItems.Length; itemIndex++)
            {
                if (ch.Bcl.Equals(MemoryChannel.BclItems[itemIndex]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 12], 3, itemIndex, 2);
                    break;
                }
            }
            for (itemIndex = 0; itemIndex < MemoryChannel.WideItems.Length; itemIndex++)
            {
                if (ch.Wide.Equals(MemoryChannel.WideItems[itemIndex]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 13], 4, itemIndex, 1);
                    break;
                }
            }
            for (itemIndex = 0; itemIndex < MemoryChannel.PowerItems.Length; itemIndex++)
            {
                if (ch.Power.Equals(MemoryChannel.PowerItems[itemIndex]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 13], 5, itemIndex, 1);
                    break;
                }
            }
            for (itemIndex = 0; itemIndex < MemoryChannel.ScrbGroupItems.Length; itemIndex++)
            {
                if (ch.ScrbGroup.Equals(MemoryChannel.ScrbGroupItems[itemIndex]))
                {
                    KuFunction.SetBit(ref dataBuffer[addr + 15], 0, itemIndex, 3);
                    break;
                }
            }
            for (itemIndex = 0; itemIndex < MemoryChannel.ScanItems.Length; itemIndex++)
            {
                if (ch.Scan.Equals(MemoryChannel.ScanItems[itemIndex]))
                {
                    SetScanFlag(index, itemIndex);
                    break;
                }
            }
        }

        private static int GetScanFlag(int index)
        {
            // The channel index splits into a byte offset and a bit position, e.g. channel 10 is
            // bit 2 of byte addrChScanList + 1.
            int ix = index / 8;
            int jx = index % 8;
            return KuFunction.GetBit(dataBuffer[addrChScanList + ix], jx, 1);
        }

        private static void SetScanFlag(int index, int value)
        {
            int ix = index / 8;
            int jx = index % 8;
            dataBuffer[addrChScanList + ix] = KuFunction.SetBit(ref dataBuffer[addrChScanList + ix], jx, value, 1);

        }

        private static string FreqFromIntData(byte[] data)
        {
            try
            {
                // The stored integer is divided by 100000, e.g. 14652500 gives "146.52500".
                decimal fRet = (decimal)KuConvert.BytesToInt(data) / 100000;
                // An out-of-range value is turned into an exception so that the catch returns "",
                // which LoadCH treats as an empty channel.
                if (fRet < Common.freqRange[0] || fRet > Common.freqRange[1])
                {
                    throw new Exception("Frequency out of range!");
                }
                return fRet.ToString("F5");
            }
            catch
            {
                return "";
            }
        }

        private static string FreqFromData(byte[] data)
        {
            try
            {
                decimal fRet = (decimal)KuConvert.BcdToDec(data) / 100000;
                if (fRet < Common.freqRange[0] || fRet > Common.freqRange[1])
                {
                    throw new Exception("Frequency out of range!");
                }
                return fRet.ToString("F5");
            }
            catch
            {
                return "";
            }
        }

        private static byte[] FreqToData(string text)
        {
            byte[] data = { 0xFF, 0xFF, 0xFF, 0xFF };
            try
            {
                // Inverse of FreqFromData: "146.525" becomes 14652500 in four BCD bytes. Text that
                // does not parse leaves the 0xFF filler, and the int cast drops any digits past
                // the fifth decimal.
                data = KuConvert.BcdFromDec((int)(decimal.Parse(text) * 100000), 4);
            }
            catch
            {
            }
            return data;
        }

        /// <summary>
        /// Decodes a two-byte tone, low byte first. A high byte of 0xFF means off, 160 and above
        /// marks an inverted DCS code and 32 to 159 a normal one; for DCS only bit 0 of the high
        /// byte is kept. The caller's array has its high byte overwritten.
        /// </summary>
        private static string QtDqtFromData(byte[] data)
        {
            string bInitStr;
            string value = "";
            string suffix = "";
            try
            {
                if (data[1] == 0xFF)
                {
                    return MemoryChannel.QtDqtCode[0];
                }
                if (data[1] >= 160)
                {
                    value = "D";
                    suffix = "I";
                    data[1] = (byte)(data[1] & 1);
                }
                else if (data[1] >= 32)
                {
                    value = "D";
                    suffix = "N";
                    data[1] = (byte)(data[1] & 1);
                }

                int v = data[1] * 256 + data[0];
                if (string.IsNullOrEmpty(value))
                {
                    // Tones without a DCS marker are stored in tenths, e.g. bytes 0x85, 0x03 give
                    // 901 and "90.1".
                    bInitStr = (v / 10.0).ToString("F1");
                }
                else
                {
                    // DCS codes print as three octal digits, e.g. bytes 0x13, 0x20 give 19, octal
                    // "023" and "D023N".
                    bInitStr = value + (Convert.ToString(v, 8).PadLeft(3, '0') + suffix);
                }
                return bInitStr;
            }
            catch
            {
                return MemoryChannel.QtDqtCode[0];
            }
        }

        private static byte[] QtDqtToData(string value)
        {
            byte[] data = new byte[2];
            if (string.IsNullOrEmpty(value) || value.Equals(MemoryChannel.QtDqtCode[0]))
            {
                return new byte[] { 0xFF, 0xFF };
            }
            byte addH;
            int v;
            if (value.EndsWith("N"))
            {
                addH = 0x20;
                v = Convert.ToInt16(value.Substring(1, 3), 8);
            }
            else if (value.EndsWith("I"))
            {
                addH = 0xA0;
                v = Convert.ToInt16(value.Substring(1, 3), 8);
            }
            else
            {
                addH = 0x00;
                v = (int)(double.Parse(value) * 10);
            }
            // E.g. "D023N": 19 gives 0x13, 0x00, and adding 0x20 to the high byte gives 0x13,
            // 0x20.
            data[0] = (byte)(v % 256);
            data[1] = (byte)(v / 256);
            data[1] += addH;
            return data;
        }

        #endregion
    }

}
