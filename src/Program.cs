/*
 * Starts the message loop with FormMain, whose Shown handler runs the search and then exits the
 * application.
 */
using System;
using System.Windows.Forms;


namespace SYVINO
{
    static class ProgramStart
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
