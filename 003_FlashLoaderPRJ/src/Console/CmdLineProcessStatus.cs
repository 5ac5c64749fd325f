/*
 * Holds the result of one command-line run: its exit code and any exception that was caught.
 */
using System;

namespace FlashLoader_PRJ.Console
{
    public class CmdLineProcessStatus
    {
        #region Public Properties

        public Exception Exception { get; set; }
        public ExitCode ExitCode { get; set; }

        #endregion
    }
}
