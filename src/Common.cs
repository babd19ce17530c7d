using System;
using System.Collections.Generic;
using System.IO;

namespace Radio
{
    /// <summary>
    /// Paths, texts of the current language and the frequency ranges.
    /// </summary>
    static class Common
    {
        public static string appDir = AppDomain.CurrentDomain.BaseDirectory;
        public static string LogoPath = Path.Combine(appDir, "res", "logo.ico");
        /// <summary>
        /// Text key to text, read from res/CHS.lang or res/ENG.lang.
        /// </summary>
        public static Dictionary<string, string> dictLang = new Dictionary<string, string>();
        /// <summary>
        /// Lower and upper bound in MHz, in the order of the table in ModData.SaveFreqRange.
        /// </summary>
        public static int[][] freqRanges =
        {
            new[] { 400, 470 },
            new[] { 136, 174 },
            new[] { 420, 450 },
            new[] { 350, 390 },
            new[] { 450, 520 },
            new[] { 470, 520 }
        };
        public static int[] freqRange = freqRanges[0];

        public static string FormatFreqRange(int[] range)
        {
            return string.Format("{0}-{1}MHz", range[0], range[1]);
        }

        public static void Init()
        {
            InitLang();
        }

        /// <summary>
        /// Reads the texts of Config.lang: one key=value line each.
        /// </summary>
        public static void InitLang()
        {
            dictLang = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(appDir, "res", Config.lang + ".lang")))
            {
                string[] pair = line.Split(new[] { '=' }, 2);
                if (pair.Length == 2)
                {
                    dictLang[pair[0].Trim()] = pair[1].Trim();
                }
            }
        }
    }
}
