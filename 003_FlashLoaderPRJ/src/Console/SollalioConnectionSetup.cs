namespace FlashLoader_PRJ.Console
{
    /// <summary>
    /// Connection values filled from the command line before the SOLLALIO client is created. The
    /// timeout starts from the application settings.
    /// </summary>
    public class SollalioConnectionSetup
    {
        public SollalioConnectionSetup()
        {
            CommandLineConection = string.Empty;
            RemoteAddress = uint.MaxValue;
            LocalAddress = 0;
            LocationPrefix = string.Empty;
            Retries = 0;
            SyncCharsNbr = 0;
            LatencyTime = 0;
            Timeout = Properties.Settings.Default.SollalioCommunicationTimeOut;
        }

        public string CommandLineConection { get; set; }
        public uint RemoteAddress { get; set; }
        public uint LocalAddress { get; set; }
        public string LocationPrefix { get; set; }
        public int Retries { get; set; }
        public int SyncCharsNbr { get; set; }
        public int Timeout { get; set; }
        public int LatencyTime { get; set; }
    }
}
