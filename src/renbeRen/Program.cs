using System;
using System.Windows.Forms;

namespace renbeRen
{
    static class Program
    {
        /// <summary>
        /// Folder of the program, ending with a directory separator.
        /// </summary>
        public static string startupPath = AppDomain.CurrentDomain.BaseDirectory;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            solvaTor.lmMultiLanguage.LoadDict();
            Application.Run(new FormMain());
        }
    }
}
