/*
 * Checks that ModData writes channels, the side key and the frequency range into dataBuffer and
 * reads them back, both as byte values and as display strings. Every test starts from state the
 * constructor resets. Helpers build a channel with fixed option choices and read a slot's 16 raw
 * bytes.
 */
using System;
using System.Linq;
using Radio.Model;
using Xunit;

namespace Radio.Tests
{
    /// <summary>
    /// The image layout that the panels read and write: channels, side key, frequency range.
    /// </summary>
    public class ModDataTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this reset runs before every test and each
        /// one starts on frequency range 0.
        /// </summary>
        public ModDataTests()
        {
            Config.lang = "ENG";
            Common.Init();
            ModData.Init();
            ModData.SaveFreqRange(0);
        }

        static MemoryChannel Channel(string rx, string tx, string dec, string enc)
        {
            return new MemoryChannel
            {
                RxFreq = rx, TxFreq = tx, Dec = dec, Enc = enc, Power = MemoryChannel.PowerItems[1],
                Wide = MemoryChannel.WideItems[0], Scan = MemoryChannel.ScanItems[1],
                Bcl = MemoryChannel.BclItems[2], ScrbGroup = MemoryChannel.ScrbGroupItems[7]
            };
        }

        static byte[] Bytes(int index)
        {
            // Slot n starts at addrCh * (n + 1), so slot 0 is at addrCh, the same offset the
            // raw-bytes test copies into.
            return ModData.dataBuffer.Skip(ModData.addrCh + ModData.addrCh * index).Take(16).ToArray();
        }

        [Fact]
        public void EveryCodeOfTheListSurvivesSaveAndLoad()
        {
            // The list holds 260 codes, and each one must come back unchanged as both decode and
            // encode.
            Assert.Equal(1 + 50 + 2 * 104, MemoryChannel.QtDqtCode.Length);
            foreach (string code in MemoryChannel.QtDqtCode)
            {
                ModData.SaveCH(3, Channel("446.00625", "446.10000", code, code));
                MemoryChannel ch = ModData.LoadCH(3);
                // "High", "Wide", "ON", "QT/DQT" and "8" are the display texts of the fixed
                // indexes Channel picks.
                Assert.Equal(new[] { "446.00625", "446.10000", code, code, "High", "Wide", "ON", "QT/DQT", "8" },
                    new[] { ch.RxFreq, ch.TxFreq, ch.Dec, ch.Enc, ch.Power, ch.Wide, ch.Scan, ch.Bcl, ch.ScrbGroup });
            }
        }

        [Fact]
        public void ChannelBytesHoldBcdFrequenciesAndTones()
        {
            ModData.SaveCH(0, Channel("446.00625", "", "88.5", "D023N"));
            // The receive frequency is little-endian BCD: 44600625 becomes 25 06 60 44. The empty
            // transmit frequency becomes FF. Tone 88.5 becomes BCD 0375. D023N becomes 0x2013:
            // octal 23 is 0x13, plus 0x20.
            Assert.Equal(new byte[] { 0x25, 0x06, 0x60, 0x44, 0xFF, 0xFF, 0xFF, 0xFF, 0x75, 0x03, 0x13, 0x20 }, Bytes(0).Take(12));
            // With no transmit frequency, the encode tone reads back empty even though its bytes
            // were written.
            Assert.Equal("", ModData.LoadCH(0).Enc);

            ModData.SaveCH(1, Channel("446.00625", "446.00625", "D754I", "OFF"));
            // D754I becomes 0xA1EC: octal 754 is 0x1EC, with 0xA0 in the high byte. OFF stays FF
            // FF.
            Assert.Equal(new byte[] { 0xEC, 0xA1, 0xFF, 0xFF }, Bytes(1).Skip(8).Take(4));
        }

        [Fact]
        public void NoToneLayoutReadsOnePlainFrequencyAndKeepsItsBytes()
        {
            // Read as a little-endian integer, the first four bytes are 0x00DF9260, which is
            // 14652000.
            byte[] raw = { 0x60, 0x92, 0xDF, 0x00, 1, 2, 3, 4, 5, 6, 7, 8, 0xE7, 0xEF, 0xFF, 0x80 };
            Buffer.BlockCopy(raw, 0, ModData.dataBuffer, ModData.addrCh, 16);
            Assert.Equal("", ModData.LoadCH(0).RxFreq);

            ModData.SaveFreqRange(1);
            MemoryChannel ch = ModData.LoadCH(0);
            Assert.Equal(new[] { "146.52000", "146.52000", "NONE", "NONE", "1" }, new[] { ch.RxFreq, ch.TxFreq, ch.Dec, ch.Enc, ch.ScrbGroup });
            ch.Power = MemoryChannel.PowerItems[0];
            ModData.SaveCH(0, ch);
            // Bytes 0–11 come back exactly as they were, not re-encoded.
            Assert.Equal(raw.Take(12), Bytes(0).Take(12));
            // Power is bit 5 of byte 13. The raw 0xEF had it set, and PowerItems[0] clears it.
            Assert.Equal(0, Bytes(0)[13] >> 5 & 1);
        }

        [Fact]
        public void BlankOrOutOfRangeSlotsReadEmptyAndEmptyChannelsSaveBlank()
        {
            Assert.Equal("", ModData.LoadCH(15).RxFreq);
            ModData.SaveCH(2, Channel("146.52000", "146.52000", "OFF", "OFF"));
            // 146.52 lies outside range 0, so the slot reads empty.
            Assert.Equal("", ModData.LoadCH(2).RxFreq);

            ModData.SaveFreqRange(1);
            Assert.Equal("146.52000", ModData.LoadCH(2).RxFreq);
            // Scan ON sets bit 2, the channel's index, in the scan-list byte.
            Assert.Equal(1 << 2, ModData.dataBuffer[ModData.addrChScanList]);
            ModData.SaveCH(2, new MemoryChannel().Clear());
            Assert.All(Bytes(2), b => Assert.Equal(0xFF, b));
            Assert.Equal(0, ModData.dataBuffer[ModData.addrChScanList]);
        }

        [Fact]
        public void SideKeyIsStoredAsTwiceItsCodeAndUnknownBytesReadOff()
        {
            int[] stored = { 0, 4, 6, 8, 12 };
            for (int v = 0; v < stored.Length; v++)
            {
                ModData.SaveSideKey(v);
                // The stored bytes for codes 0–4 are 0, 4, 6, 8 and 12.
                Assert.Equal(stored[v], ModData.dataBuffer[285]);
                Assert.Equal(v, ModData.LoadSideKey());
            }
            ModData.dataBuffer[285] = 10;
            // 10 matches none of those, so it reads as code 0.
            Assert.Equal(0, ModData.LoadSideKey());
        }

        [Fact]
        public void FrequencyRangeRoundTripsAndAnUnknownByteFallsBackToTheFirst()
        {
            for (int i = 0; i < Common.freqRanges.Length; i++)
            {
                ModData.SaveFreqRange(i);
                Assert.Equal(i, ModData.LoadFreqRange());
                Assert.Same(Common.freqRanges[i], Common.freqRange);
            }
            // Corrupting one byte of the range record makes the load fall back to range 0.
            ModData.dataBuffer[ModData.addrFreqRange + 5] = 0x99;
            Assert.Equal(0, ModData.LoadFreqRange());
            Assert.Equal("400-470MHz", Common.FormatFreqRange(Common.freqRange));
        }
    }
}
