namespace Brimeto.Ssi.Interfaces.Gnss.RtkInitialization
{
    /// <summary>
    /// Resets the RTK initialization of the receiver.
    /// </summary>
    public interface ISsiRtkInitialization
    {
    }
}
