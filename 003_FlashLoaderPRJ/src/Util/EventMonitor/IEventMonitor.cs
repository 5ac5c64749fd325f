namespace FlashLoader_PRJ.Util.EventMonitor
{
/// <summary>
/// Defines the enumeration type of logging allberts.
/// </summary>
public enum EventType
{
    /// <summary>
    /// Severity levels passed with each event message.
    /// </summary>
    MESSAGE = 0,
    WARNING = 1,
    ERROR   = 2
};

/// <summary>
/// This interface provides the possiblity for all classes to vonntect to
/// a logging class.
/// </summary>
public interface IEventMonitor
{
    /// <summary>
    /// Defines an logging inetrface.
    /// </summary>
    /// <param name="p_enType">Event type.</param>
    /// <param name="p_osMessage">Passed alertb message.</param>
    void setEvent(EventType p_enType, string p_osMessage);
};
}
