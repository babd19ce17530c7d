using System.IO;

namespace Radio
{
    /// <summary>
    /// Program settings, kept as name=value lines in config.ini beside Radio.exe.
    /// </summary>
    static class Config
    {
        public class AppConfig
        {
            /// <summary>
            /// The model name, shown in the title, the model list and About.
            /// </summary>
            public string softname = "Radio";
            /// <summary>
            /// 0: the user picks the language; 1: Chinese; 2: English.
            /// </summary>
            public int lang;
            /// <summary>
            /// The n of "COMn".
            /// </summary>
            public int port = 1;
        }

        /// <summary>
        /// The language shown, "CHS" or "ENG". The designer checks the Chinese menu item.
        /// </summary>
        public static string lang = "CHS";

        public static AppConfig appConfig = LoadAppConfig();

        static string ConfigPath
        {
            get { return Path.Combine(Common.appDir, "config.ini"); }
        }

        static AppConfig LoadAppConfig()
        {
            AppConfig config = new AppConfig();
            if (!File.Exists(ConfigPath))
            {
                return config;
            }
            foreach (string line in File.ReadAllLines(ConfigPath))
            {
                string[] pair = line.Split(new[] { '=' }, 2);
                if (pair.Length < 2)
                {
                    continue;
                }
                switch (pair[0].Trim())
                {
                    case "softname":
                        config.softname = pair[1].Trim();
                        break;
                    case "lang":
                        config.lang = int.Parse(pair[1]);
                        break;
                    case "port":
                        config.port = int.Parse(pair[1]);
                        break;
                }
            }
            return config;
        }

        public static void SaveAppConfig()
        {
            File.WriteAllLines(ConfigPath, new[]
            {
                "softname=" + appConfig.softname,
                "lang=" + appConfig.lang,
                "port=" + appConfig.port
            });
        }
    }
}
