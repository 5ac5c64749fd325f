/*
 * Prints the full usage text for the executable. The connection-argument section comes from a
 * CmdLineOrbCommFactory instance. The two other sections come from filtering the shared list of
 * registered commands by Category, so a command appears only if its Category is exactly "SOLLALIO
 * OPTIONAL" or "FLASHLOADER COMMAND". Each listed command contributes one name and help line,
 * followed by one further-indented line for each entry in its Parameters list.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory;

namespace FlashLoader_PRJ.Console.Commands
{
   /// <summary>
   /// Prints usage: the connection options from the factory, then commands grouped by the category
   /// strings "SOLLALIO OPTIONAL" and "FLASHLOADER COMMAND".
   /// </summary>
   public class HelpCommand : ICmdLineCommand
   {
      private readonly string _executableName;
      /// <summary>
      /// Only the reference is stored and the list is read at print time, so commands added to it
      /// after construction still appear in the output.
      /// </summary>
      private readonly List<ICmdLineCommand> _globalCommandLineList;
      /// <summary>
      /// Created once per HelpCommand. Only its CmdLineFactoryList is read, to print each
      /// connection type's options.
      /// </summary>
      private readonly CmdLineOrbCommFactory _cmdLineOrbCommFactory = new CmdLineOrbCommFactory();

      public HelpCommand(string executableName, List<ICmdLineCommand> globalCommandLineList)
      {
         _executableName = executableName;
         _globalCommandLineList = globalCommandLineList;
         Category = "Common";
      }
      #region IDisplayHelpContent Members

      public string      Name           { get { return "-HELP"; } }
      public string      HelpText       { get { return "Prints all available arguments for " + _executableName; } }
      public string      Category       { get; private set; }
      /// <summary>
      /// Returns a new empty list on every access, so anything added to the returned list is lost
      /// and never shows up in help.
      /// </summary>
      public List<CommandParameter> Parameters     { get { return new List<CommandParameter>(); } }

      /// <summary>
      /// just prints the help text
      /// </summary>
      /// <param name="cmdLineArgs"></param>
      /// <param name="status"></param>
      public void ParseAndExecute(List<string> cmdLineArgs, CmdLineProcessStatus status)
      {
         // Only the second element is compared, using case-sensitive Equals. "-HELP" and "-help"
         // are accepted but "-Help" is not, and a help flag in any other position yields
         // InvalidCmdLineArgs. The indexer requires the list to have at least two elements.
         if (cmdLineArgs[1].Equals(Name) || cmdLineArgs[1].Equals("?") || cmdLineArgs[1].Equals("-?") || cmdLineArgs[1].Equals("/?") || cmdLineArgs[1].Equals("-help"))
         {
            System.Console.WriteLine();
            System.Console.WriteLine();
            System.Console.WriteLine();
            // The printed version is that of the entry assembly, meaning the running executable,
            // not necessarily the assembly containing this class.
            System.Console.WriteLine("Provides Flashloader functionality via command line. Version: " + Assembly.GetEntryAssembly().GetName().Version);
            System.Console.WriteLine();
            System.Console.WriteLine(value: _executableName + " [SOLLALIO connection arguments] [Optional SOLLALIO arguments?] [FlashLoader arguments]");
            System.Console.WriteLine();

            System.Console.WriteLine("  [SOLLALIO connection arguments]");
            foreach (var cmdLineOrbComm in _cmdLineOrbCommFactory.CmdLineFactoryList)
            {
               var output = new StringBuilder();
               // All options of one connection type go on a single line, each preceded by a tab.
               foreach (var parameter in cmdLineOrbComm.Options)
               {
                  output.Append("\t" + parameter);
               }
               System.Console.WriteLine(output);
            }
            System.Console.WriteLine();

            System.Console.WriteLine("  [Optional SOLLALIO arguments]");
            var sbOptionalSollalioArgs = new StringBuilder("");
            // The Category match is exact, so "Common" (this command) and "FLASH LOADER SETTINGS"
            // (MaxAppStartupTimeCommand) fall into neither section.
            var optionalSollalioArgCmdList = _globalCommandLineList.FindAll(command => command.Category.Equals("SOLLALIO OPTIONAL"));
            foreach (var icmdLine in optionalSollalioArgCmdList)
            {
               sbOptionalSollalioArgs.AppendLine("\t" + icmdLine.Name + "\t\t" + icmdLine.HelpText);
               foreach (var param in icmdLine.Parameters)
               {
                  sbOptionalSollalioArgs.AppendLine("\t\t" + param.Name + "\t\t" + param.HelpText);
               }
            }
            System.Console.WriteLine(sbOptionalSollalioArgs);
            System.Console.WriteLine();

            System.Console.WriteLine("  [FlashLoader arguments]");
            var sbFlashLoaderArgs = new StringBuilder("");
            var sollalioFlashLoaderCmdList = _globalCommandLineList.FindAll(command => command.Category.Equals("FLASHLOADER COMMAND"));
            foreach (var iCmdLine in sollalioFlashLoaderCmdList)
            {
               sbFlashLoaderArgs.AppendLine("\t" + iCmdLine.Name + "\t\t" + iCmdLine.HelpText);
               foreach (var param in iCmdLine.Parameters)
               {
                  sbFlashLoaderArgs.AppendLine("\t\t" + param.Name + "\t\t" + param.HelpText);
               }
            }
            System.Console.WriteLine(sbFlashLoaderArgs.ToString());

            status.ExitCode = ExitCode.Success;
         }
         else
         {
            status.ExitCode = ExitCode.InvalidCmdLineArgs;
         }
      }
      #endregion
   }
}
