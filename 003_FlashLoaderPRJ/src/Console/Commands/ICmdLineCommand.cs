/*
 * One command-line option: its name, help text, category and parameters, plus a method that parses
 * the arguments and records its outcome in a status.
 */
using System.Collections.Generic;

namespace FlashLoader_PRJ.Console.Commands
{
    public interface ICmdLineCommand
    {
        string            Name       { get; }
        string            HelpText   { get; }
        string            Category   { get; }
        List<CommandParameter> Parameters { get; } 

        void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status);
    }
}
