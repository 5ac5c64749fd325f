/*
 * Reads three integer timing values from an XML file next to the executable and returns them as a
 * FlashTimeValues struct. The path is the application base directory joined with
 * config/timevalues.btml. Any failure while loading or parsing comes out as a ReadFileException.
 */
using System;
using System.Xml;
using System.IO;

namespace FlashLoader_PRJ.Util.ConfigFile
{
    public struct FlashTimeValues
    {
        public int Timeout { get; set; }
        public int CommSync { get; set; }
        public int CommLatency { get; set; }

        public FlashTimeValues(int timeout, int commSync, int commLatency)
        {
            Timeout = timeout;
            CommSync = commSync;
            CommLatency = commLatency;
        }

        public override string ToString()
        {
            // Example: the values 500, 2 and 10 give "500 - 2 - 10".
            return $"{Timeout} - {CommSync} - {CommLatency}";
        }
    }

    public static class TimeConfigReader
    {

        public static string GetIntendedPath
        {
            get
            {
                return Path.Combine(currentPath, configFileName);
            }
        }

        public static FlashTimeValues ReadTimeValues()
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(GetIntendedPath);

                XmlElement root = document.DocumentElement;

                // The root element must hold child elements named timeout, commsync and
                // commlatency, each containing an integer.
                int timeout = int.Parse(root["timeout"].InnerText);
                int commsync = int.Parse(root["commsync"].InnerText);
                int commlatency = int.Parse(root["commlatency"].InnerText);

                return new FlashTimeValues(timeout, commsync, commlatency);
            }
            catch (NullReferenceException)
            {
                // A missing element makes the indexer return null, so InnerText throws
                // NullReferenceException, which is reported as an invalid format.
                throw new ReadFileException("Invalid XML format");
            }
            catch (Exception)
            {
                // Any other failure, such as a missing file or non-numeric text, becomes a
                // ReadFileException with no message and no inner exception.
                throw new ReadFileException();
            }
        }

        private static readonly string currentPath = AppDomain.CurrentDomain.BaseDirectory;

        private static readonly string configFileName = Path.Combine("config", "timevalues.btml");
    }

    public class ReadFileException : Exception
    {
        public ReadFileException() { }
        public ReadFileException(string message)
            : base(message) { }
        public ReadFileException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
