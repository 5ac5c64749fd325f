/*
 * Describes one command parameter: its name, its help text and whether it may be left out; all
 * three are fixed at construction.
 */
namespace FlashLoader_PRJ.Console
{
    public class CommandParameter
    {
        public CommandParameter(string name, string helpText, bool optional)
        {
            Name = name;
            HelpText = helpText;
            Optional = optional;
        }

        public string Name { get; private set; }
        public string HelpText { get; private set; }
        public bool Optional { get; private set; }
    }
}
