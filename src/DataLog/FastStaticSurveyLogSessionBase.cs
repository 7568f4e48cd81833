using System;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  ///   Base class for implementations of the FastStatic class
  /// </summary>
  public abstract class FastStaticSurveyLogSessionBase : SurveyLogSessionBase, IFastStaticSurveyLogSession
  {
    /// <summary>
    /// Set only by derived classes through the protected CurrentLogSettings setter.
    /// </summary>
    private LogSettings currentLogSettings;
    /// <summary>
    /// Unlike the settings, the log file info is publicly settable, so callers may replace it at
    /// any time.
    /// </summary>
    private IReceiverFileInfo logFileInfo;

    /// <summary>
    ///   Start the Fast static measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    public abstract void StartMeasurement(LogSettings measureLogSettings);

    /// <summary>
    ///   Cancel the Fast static measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    public abstract void CancelMeasurement(LogSettings measureLogSettings);

    /// <summary>
    ///   Store the Fast static measurement data to file, trigger writing of file's footer
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    public abstract void StoreMeasurement(LogSettings measureLogSettings);

    /// <summary>
    ///   Gets the log parameters.
    /// </summary>
    /// <value>The log parameters.</value>
    public override LogSettings CurrentLogSettings
    {
      get => currentLogSettings;
      protected set => currentLogSettings = value;
    }

    /// <summary>
    ///   Gets the log info.
    /// </summary>
    /// <value>The log info.</value>
    public override IReceiverFileInfo LogFileInfo
    {
      get => logFileInfo;
      set => logFileInfo = value;
    }

    /// <summary>
    ///   Begins the start measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback,
      object state)
    {
      // Wraps the abstract StartMeasurement; exceptions from it are observed in
      // EndStartMeasurement, so that call must not be skipped.
      return AsyncHelper.BeginMethod<LogSettings>(StartMeasurement, measureLogSettings, callback, state);
    }

    /// <summary>
    ///   Begins the start measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback)
    {
      return BeginStartMeasurement(measureLogSettings, callback, null);
    }

    /// <summary>
    ///   Ends the start measurement.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndStartMeasurement(IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Begins the cancel measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback,
      object state)
    {
      // Cancel is started like any other call, so it may run while a started measurement is still
      // in progress.
      return AsyncHelper.BeginMethod<LogSettings>(CancelMeasurement, measureLogSettings, callback, state);
    }

    /// <summary>
    ///   Begins the cancel measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback)
    {
      return BeginCancelMeasurement(measureLogSettings, callback, null);
    }

    /// <summary>
    ///   Ends the cancel measurement.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndCancelMeasurement(IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Begins the store measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback,
      object state)
    {
      // The store wrapper follows the same Begin/End pairing as the other measurement steps.
      return AsyncHelper.BeginMethod<LogSettings>(StoreMeasurement, measureLogSettings, callback, state);
    }

    /// <summary>
    ///   Begins the store measurement.
    /// </summary>
    /// <param name="measureLogSettings">The measure log settings.</param>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback)
    {
      return BeginStoreMeasurement(measureLogSettings, callback, null);
    }

    /// <summary>
    ///   Ends the store measurement.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndStoreMeasurement(IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Gets the type of the log session.
    /// </summary>
    /// <value>The type of the log session.</value>
    public override SurveyLogSessionType SurveyLogSessionType => SurveyLogSessionType.FastStatic;
  }
}
