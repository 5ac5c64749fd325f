using FlashLoader_PRJ.Console;
using FlashLoader_PRJ.View;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FlashLoader_PRJ
{
    /// <summary>
    /// Entry class: with any command-line argument it runs the console command processor and
    /// returns its exit code, otherwise it opens the main window.
    /// </summary>
    class Program
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Fixes the culture to en-US so number and date formatting does not follow the user's
            // regional settings.
            Application.CurrentCulture = new CultureInfo("en-US", false);

            // GetCommandLineArgs includes the executable path as element 0, so a count above 1
            // means at least one real argument was passed.
            List<string> l_oArgs = new List<string>(Environment.GetCommandLineArgs());
            if (l_oArgs.Count > 1)
            {
                try
                {
                    TraceListener l_StandardOutput = new ConsoleTraceListener();
                    Trace.Listeners.Add(l_StandardOutput);

                    CommandManager l_CmdMgr = new CommandManager("Flashloader");
                    CmdLineProcessStatus status = l_CmdMgr.ParseAndExecute(l_oArgs);

                    if (status.ExitCode != ExitCode.Success)
                    {
                        if (status.Exception != null)
                        {
                            System.Console.WriteLine(status.Exception);
                        }

                    }

                    // The command processor's exit code becomes the process exit code, so callers
                    // can test success.
                    return (int)status.ExitCode;
                }
                catch (Exception ex1)
                {
                    System.Console.WriteLine();
                    System.Console.WriteLine(ex1);
                }

                // An exception escaping the command processor is printed and ends with ProgramError,
                // as one inside it does.
                return (int)ExitCode.ProgramError;
            }

            

            // Looks up the window carrying this process's main window title and hides it (0 is
            // SW_HIDE) before the form opens. Where user32 does not exist (Mono on Linux) there is
            // no such window and the step is skipped.
            try
            {
                IntPtr winHandle = FindWindow(null, Process.GetCurrentProcess().MainWindowTitle);
                ShowWindow(winHandle, 0);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FlashLoaderMain());

            return 0;
        }
    }
}
