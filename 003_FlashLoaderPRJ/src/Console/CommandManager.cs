/*
 * Parses a command-line argument list and runs it against a flash device over a SOLLALIO
 * connection. The constructor registers every command object. All of them share one
 * FlashControlFacade, and that facade holds the same SollalioConnectionSetup the manager reads
 * later, so values written into the setup during the settings phases are the ones the connection
 * and client are built from. ParseAndExecute runs the phases in a fixed order and picks commands
 * by their Category string. It reports the result through a CmdLineProcessStatus instead of
 * throwing, and it offers the arguments to the flash commands in registration order until one
 * accepts them.
 */
using System;
using System.Collections.Generic;

using FlashLoader_PRJ.Console.Commands;
using FlashLoader_PRJ.Util.FlashControl;
using Selrelix.SOLLALIO.EmbeddedORB.Communication;
using Selrelix.SOLLALIO.EmbeddedORB.Communication.Factory.CommandLineOrbCommFactory;
using System.Linq;
using NLog;
using Selrelix.SOLLALIO.EmbeddedORB;

namespace FlashLoader_PRJ.Console
{
    public class CommandManager
    {
        protected static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly string _executableName;

        /// <summary>
        /// Registration order matters: it is the order in which flash commands are offered the
        /// arguments, and it is the list HelpCommand receives.
        /// </summary>
        private readonly List<ICmdLineCommand> _commandLineList;
        private readonly FlashControlFacade _flashControlFacade = new FlashControlFacade();
        private readonly SollalioConnectionSetup _sollalioConnectionSetup = new SollalioConnectionSetup();

        public CommandManager(string executableName)
        {
            _executableName = executableName;
            _commandLineList = new List<ICmdLineCommand>();
            // Links the facade to the manager's own setup object; CreateOrbComm and
            // CreateEmbOrbClient read this same instance, so anything stored into it through the
            // facade reaches them.
            _flashControlFacade.SollalioConnectionSetup = _sollalioConnectionSetup;

            _commandLineList.Add(new EraseCommand(_flashControlFacade));
            // HelpCommand gets the live list reference, so it also sees the commands added after
            // it.
            _commandLineList.Add(new HelpCommand(executableName, _commandLineList));
            _commandLineList.Add(new LocationPrefixCommand(_flashControlFacade));
            _commandLineList.Add(new RemoteOrbAddressCommand(_flashControlFacade));
            _commandLineList.Add(new StartApplication(_flashControlFacade));
            _commandLineList.Add(new WriteApplication(_flashControlFacade));
            _commandLineList.Add(new UpdateApplication(_flashControlFacade));
            _commandLineList.Add(new OrbClientRetriesCommand(_flashControlFacade));
            _commandLineList.Add(new SyncCharsCommand(_flashControlFacade));
            _commandLineList.Add(new LatencyTimeCommand(_flashControlFacade));
            _commandLineList.Add(new SollalioTimeOutCommand(_flashControlFacade));
            _commandLineList.Add(new GetApplicationInfo(_flashControlFacade));
            _commandLineList.Add(new SetDeviceTypes(_flashControlFacade));
            _commandLineList.Add(new GetDeviceTypes(_flashControlFacade));
            _commandLineList.Add(new GetDeviceId(_flashControlFacade));
            _commandLineList.Add(new SetDeviceId(_flashControlFacade));
            _commandLineList.Add(new MaxAppStartupTimeCommand(_flashControlFacade));
            _commandLineList.Add(new ResetDeviceCommand(_flashControlFacade));
        }

        public string ExecutableName
        {
            get
            {
                return _executableName;
            }
        }

        /// <summary>
        /// Phases run in this order: help, settings, connection, optional SOLLALIO settings, client,
        /// flash command. The optional settings must run before CreateEmbOrbClient, which reads
        /// sync chars, timeout and retries from the setup at that moment.
        /// </summary>
        public CmdLineProcessStatus ParseAndExecute(List<string> cmdLineArgs)
        {
            CmdLineProcessStatus status = new CmdLineProcessStatus();

            try
            {
                // Help is handled first; when it reports Success the run ends without opening any
                // connection.
                if (ExecuteHelp(cmdLineArgs, status))
                {
                    return status;
                }

                ParseFlashLoaderSettings(cmdLineArgs);
                // Builds the transport from the arguments; on bad connection arguments the process
                // exits inside CreateOrbComm rather than returning here.
                ORB_Communication orbComm = CreateOrbComm(cmdLineArgs, _sollalioConnectionSetup);

                ParseSollalioOptionalCommands(cmdLineArgs);

                Selrelix.SOLLALIO.EmbeddedORB.EmbeddedORBClient sollalioClient = CreateEmbOrbClient(orbComm, _sollalioConnectionSetup);

                // LocationPrefix is copied at this point, so the settings phase must already have
                // stored it in the setup.
                _flashControlFacade.FlashControl = new FlashControl(sollalioClient)
                {
                    LocationPrefix = _sollalioConnectionSetup.LocationPrefix
                };

                // Only an exact Category match is selected, and this string differs from the
                // settings category string.
                var flashLoaderCommands = _commandLineList.FindAll(command => command.Category == "FLASHLOADER COMMAND");

                foreach (var comand in flashLoaderCommands)
                {
                    // All candidates share one status object, so each one starts from the exit
                    // code left by the previous one.
                    comand.ParseAndExecute(cmdLineArgs, status);
                    if (status.ExitCode == ExitCode.Success)
                    {
                        return status;
                    }
                    // A not-fit or invalid-arguments code means this command did not claim the
                    // arguments, so the next one is tried; any other failure code is returned at
                    // once. Example: if three candidates return CommandLineArgsNotFit,
                    // InvalidCmdLineArgs and Success, the status after the third is returned.
                    if ((status.ExitCode != FlashLoader_PRJ.Console.ExitCode.CommandLineArgsNotFit) && (status.ExitCode != FlashLoader_PRJ.Console.ExitCode.InvalidCmdLineArgs))
                    {
                        return status;
                    }
                }
                
                // Reached only when no candidate claimed the arguments; the status then keeps the
                // exit code set by the last candidate tried.
                System.Console.WriteLine("FLASH_LOADER> Unknown or no FlashLoader Command in argument list found.");
                Logger.Error("FLASH_LOADER> Unknown or no FlashLoder Command in argument list found.");
            }
            catch (Exception e)
            {
                // Any exception from a phase ends the run with ProgramError; the exception is kept
                // in the status, and only its inner message, if there is one, is printed.
                Logger.Error(e.StackTrace);
                if (e.InnerException != null)
                {
                    System.Console.WriteLine(Environment.NewLine + e.InnerException.Message);
                }
                status.Exception = e;
                status.ExitCode = ExitCode.ProgramError;
            }
            return status;
        }

        /// <summary>
        /// Runs every settings command against the arguments; the throwaway status means their exit
        /// codes are never reported and one failing does not stop the rest.
        /// </summary>
        private void ParseFlashLoaderSettings(List<string> cmdLineArgs)
        {
            CmdLineProcessStatus status = new CmdLineProcessStatus();

            var flashLoaderSettings = _commandLineList.FindAll(command => command.Category.Equals("FLASH LOADER SETTINGS"));
            flashLoaderSettings.ForEach(command =>
            {
                command.ParseAndExecute(cmdLineArgs, status);
            });
        }

        private ORB_Communication CreateOrbComm(List<string> cmdLineArgs, SollalioConnectionSetup connectionSetup)
        {
            // The factory scans the whole argument array and returns through the ref parameter the
            // connection string it used.
            CmdLineOrbCommFactory commFactory = new CmdLineOrbCommFactory();
            string usedCommandLineConectString = string.Empty;
            ORB_Communication orbComm = commFactory.ParseAndCreateOrbComm(
                cmdLineArgs.ToArray(),
                ref usedCommandLineConectString);
            // Stored before the null check, so the setup keeps the string even when no transport
            // could be built.
            connectionSetup.CommandLineConection = usedCommandLineConectString;

            if (orbComm == null)
            {
                System.Console.WriteLine("FLASH_LOADER> Invalid SOLLALIO connection arguments");
                // Ends the process with exit code 2 directly, skipping both the status return and
                // the catch in ParseAndExecute.
                Environment.Exit(2);
            }
            Logger.Info("FLASH_LOADER> Using ORB Communication Type: " + orbComm.GetType().Name + " => " + usedCommandLineConectString);
            return orbComm;
        }


        /// <summary>
        /// Runs the first registered HelpCommand (the constructor always adds one) and reports
        /// whether it finished with Success.
        /// </summary>
        private bool ExecuteHelp(List<string> cmdLineArgs, CmdLineProcessStatus status)
        {
            (_commandLineList.First(command => command is HelpCommand) as HelpCommand).ParseAndExecute(cmdLineArgs, status);
            return (status.ExitCode == ExitCode.Success);
        }

        /// <summary>
        /// Exit codes of the optional SOLLALIO commands are discarded in the same way as in
        /// ParseFlashLoaderSettings.
        /// </summary>
        private void ParseSollalioOptionalCommands(List<string> cmdLineArgs)
        {
            CmdLineProcessStatus status = new CmdLineProcessStatus();
            var sollalioOptionalSettings = _commandLineList.FindAll(command => command.Category.Equals("SOLLALIO OPTIONAL"));
            sollalioOptionalSettings.ForEach(command =>
            {
                command.ParseAndExecute(cmdLineArgs, status);
            });
        }
        private EmbeddedORBClient CreateEmbOrbClient(ORB_Communication orbComm, SollalioConnectionSetup sollalioConnectionSetup)
        {
            // Sync chars and latency are applied only to transports of the matching type; for
            // other transports those setup values are ignored.
            if (orbComm is ORB_CommunicationSync)
            {
                (orbComm as ORB_CommunicationSync).Synchronization = sollalioConnectionSetup.SyncCharsNbr;
            }
            if (orbComm is ORB_CommunicationLatency)
            {
                (orbComm as ORB_CommunicationLatency).LatencyTime = sollalioConnectionSetup.LatencyTime;
            }

            // The single setup Timeout value feeds both the interface timeout and the client
            // timeout.
            EmbeddedORBClient sollalioClient = new EmbeddedORBClient(orbComm, sollalioConnectionSetup.LocalAddress)
            {
                InterfaceTimeoutRelay = true,
                InterfaceTimeout = sollalioConnectionSetup.Timeout,
                Timeout = sollalioConnectionSetup.Timeout,
                Retries = sollalioConnectionSetup.Retries
            };

            return sollalioClient;
        }
    }
}
