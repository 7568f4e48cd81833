namespace Brimeto.Ssi.Interfaces.Gnss.SessionInfo
{
    /// <summary>
    /// Lists and deletes the logging sessions on the receiver.
    /// </summary>
    public interface ISsiSessionInfo
    {
    }

    /// <summary>
    /// The logging sessions on the receiver.
    /// </summary>
    public class SessionListContainer
    {
    }
}
