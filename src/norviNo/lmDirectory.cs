using System;
using System.IO;

namespace norviNo
{
    /// <summary>
    /// The per-user folder that holds the program's settings and data files.
    /// </summary>
    public static class lmDirectory
    {
        public static readonly string configDir = CreateConfigDir();
        public static readonly string configPath = configDir + "config.xml";

        private static string CreateConfigDir()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AudioEffectController") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
