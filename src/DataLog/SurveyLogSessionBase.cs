using System;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// Survey Log Session Base
  /// Base implementation of the ISurveyLogSession interface.
  /// </summary>
  public abstract class SurveyLogSessionBase : Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession
  {
    /// <summary>
    /// Backing delegate for the event; it is changed only by the lock-free add and remove below.
    /// </summary>
    private System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> logInfoUpdateHandler;

    /// <summary>
    /// Gets and sets the current survey log configuration.
    /// Meant for internal use of driver implementations.
    /// Not meant for public use in public API. Call the log settings event instead,
    /// to let the script user provide new log parameters if requested by the driver at any time.
    /// </summary>
    public abstract Brimeto.Ssi.Interfaces.Gnss.DataLog.LogSettings CurrentLogSettings { get; protected set; }

    /// <summary>
    /// Event handler for log info updates.
    /// Invoked by the backend to inform scripts about on-going logging information.
    /// </summary>
    public virtual event System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> LogInfoUpdate
    {
      add
      {
        // Compare-and-swap loop: build the combined delegate from a snapshot and store it only if
        // no other thread changed the field in between, otherwise try again with the newer value.
        // This way concurrent subscriptions are not lost.
        System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> current = this.logInfoUpdateHandler;
        System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> original;
        do
        {
          original = current;
          // Delegate.Combine returns a new delegate and leaves the snapshot unchanged, so a retry
          // starts from the current value without side effects.
          System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> combined = (System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs>) System.Delegate.Combine(original,value);
          current = System.Threading.Interlocked.CompareExchange<System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs>>(ref this.logInfoUpdateHandler,combined,original);
        }
        while ((object) current != (object) original);
      }
      remove
      {
        // The same retry loop for removal; removing a handler that is not subscribed leaves the
        // list unchanged.
        System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> current = this.logInfoUpdateHandler;
        System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> original;
        do
        {
          original = current;
          System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> reduced = (System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs>) System.Delegate.Remove(original,value);
          current = System.Threading.Interlocked.CompareExchange<System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs>>(ref this.logInfoUpdateHandler,reduced,original);
        }
        while ((object) current != (object) original);
      }
    }
    /// <summary>
    /// Gets the type of this survey log session.
    /// </summary>
    public abstract Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType SurveyLogSessionType { get; }

    /// <summary>
    /// Gets and sets the LogFileInfo to be logged in case a LogFile parameter has been logged for this session.
    /// </summary>
    public abstract Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles.IReceiverFileInfo LogFileInfo { get; set; }

    /// <summary>
    /// Create a sessions log parameter which is specific to the session type.
    /// </summary>
    /// <typeparam name="TLogParameter">The type of the log parameter.</typeparam>
    /// <param name="logParameterType">The session specific type of the log parameter.</param>
    /// <returns>The newly created parameter.</returns>
    public abstract TLogParameter CreateSessionLogParameter<TLogParameter>(Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType<TLogParameter> logParameterType) where TLogParameter: Brimeto.Ssi.Interfaces.Gnss.DataLog.ILogParameter;

    /// <summary>
    /// Lists the supported session log parameter types which are specific to the session type.
    /// </summary>
    /// <returns>The list of supported session log parameter types.</returns>
    public abstract System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType> ListSupportedSessionLogParameterTypes();

    /// <summary>
    /// Determines whether a session log parameter type is supported which is specific to the session type.
    /// </summary>
    /// <param name="logParameterType">Type of the log parameter.</param>
    /// <returns>
    /// true if supported, otherwise false.
    /// </returns>
    public virtual bool IsSupportedSessionLogParameterType(Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType logParameterType)
    {
      // Searches the abstract list again on each call.
      return System.Linq.Enumerable.Contains<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType>(this.ListSupportedSessionLogParameterTypes(),logParameterType);
    }

    /// <summary>
    /// Helper function to raise the LogInfoUpdate event.
    /// </summary>
    /// <param name="logInfoContainer">The LogInfoContainer to build the event from.</param>
    public void OnLogInfoUpdate(Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogInfoContainer logInfoContainer)
    {
      // Reads the field into a local once, so an unsubscribe on another thread between the null
      // check and the call cannot cause a null invocation.
      System.EventHandler<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> logInfoUpdate = this.logInfoUpdateHandler;
      // Raises the event only when at least one handler is subscribed; handlers run on the calling
      // thread, and an exception in a handler reaches the caller.
      if (logInfoUpdate != null)
      {
        logInfoUpdate(this,new Brimeto.Ssi.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs(logInfoContainer));
      }
    }
  }
}
