using Brimeto.Ssi.Interfaces.Gnss.DataLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
  /// <summary>
  /// SSi Data Log Survey Base
  /// Base implementation of the Data Log Interface IChisoDataLogSurvey, IGi6DataLogSurvey, IGnrcDataLogSurvey, IGnssDataLogSurvey, ISpectraDataLogSurvey.
  /// </summary>
  public abstract class SsiDataLogSurveyBase : Brimeto.Ssi.Interfaces.Gnss.DataLog.ISsiDataLogSurvey
  {
    /// <summary>
    /// Gets and sets the currently running survey log session.
    /// </summary>
    public abstract Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession RunningSurveyLogSession { get; set; }

    /// <summary>
    /// Gets and sets the current survey log configuration.
    /// </summary>
    public abstract Brimeto.Ssi.Interfaces.Gnss.DataLog.LogSettings CurrentLogSettings { get; set; }

    /// <summary>
    /// Gets the configured log interval in seconds.
    /// </summary>
    public abstract double LogInterval { get; protected set; }

    /// <summary>
    /// Gets the current state of logging.
    /// </summary>
    public abstract bool IsLoggingActive { get; protected set; }

    /// <summary>
    /// Gets the current state of motion.
    /// </summary>
    public abstract Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyMotionState CurrentSurveyMotionState { get; protected set; }

    /// <summary>
    /// Start a survey based on the provided log settings.
    /// </summary>
    /// <param name="logSettings">The log settings.</param>
    /// <returns>The survey log session.</returns>
    public abstract Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession StartSurvey(Brimeto.Ssi.Interfaces.Gnss.DataLog.LogSettings logSettings);

    /// <summary>
    /// End the running survey log session.
    /// </summary>
    public abstract void EndSurvey();

    /// <summary>
    /// List all supported session types.
    /// </summary>
    /// <returns>An enumerable number of supported survey log session types.</returns>
    public abstract System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType> ListSupportedSessionTypes();

    /// <summary>
    /// List all supported sessions log parameters for a specific session type.
    /// </summary>
    /// <param name="surveyLogSessionType">Type of the survey log session.</param>
    /// <returns>An enumerable number of parameters for a survey log session.</returns>
    public abstract System.Collections.Generic.IEnumerable<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType> ListSupportedSurveyLogParameters(Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType surveyLogSessionType);

    /// <summary>
    /// Start a survey operating asynchronously based on the provided log settings.
    /// </summary>
    /// <param name="logSettings">The log settings.</param>
    /// <param name="callback">The callback. Can be null.</param>
    /// <param name="state">User-provided state information. Can be null.</param>
    /// <returns>The async result.</returns>
    public virtual System.IAsyncResult BeginStartSurvey(Brimeto.Ssi.Interfaces.Gnss.DataLog.LogSettings logSettings, System.AsyncCallback callback, object state)
    {
      // Runs the abstract StartSurvey through AsyncHelper, so an override of StartSurvey also
      // changes the asynchronous path; the result must be collected with EndStartSurvey.
      return AsyncHelper.BeginMethod<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogSettings, Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession>(this.StartSurvey,logSettings,callback,state);
    }
    /// <summary>
    /// Start a survey operating asynchronously based on the provided log settings.
    /// </summary>
    /// <param name="logSettings">The log settings.</param>
    /// <param name="callback">The callback. Can be null.</param>
    /// <returns>The async result.</returns>
    public virtual System.IAsyncResult BeginStartSurvey(Brimeto.Ssi.Interfaces.Gnss.DataLog.LogSettings logSettings, System.AsyncCallback callback)
    {
      // Same as the overload above with no user state.
      return this.BeginStartSurvey(logSettings,callback,null);
    }
    /// <summary>
    /// Finish a previously started asynchronous survey and return the new survey log session.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    /// <returns>The survey log session.</returns>
    public virtual Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession EndStartSurvey(System.IAsyncResult asyncResult)
    {
      // Returns the session produced by StartSurvey for this async result.
      return AsyncHelper.EndMethod<Brimeto.Ssi.Interfaces.Gnss.DataLog.ISurveyLogSession>(asyncResult);
    }

    /// <summary>
    /// Begin the end of the Survey asynchronously
    /// </summary>
    /// <param name="callback">The callback. Can be null.</param>
    /// <param name="state">User-provided state information. Can be null.</param>
    /// <returns>The async result.</returns>
    public virtual System.IAsyncResult BeginEndSurvey(System.AsyncCallback callback, object state)
    {
      // Wraps the abstract EndSurvey in the same way; finish it with EndEndSurvey.
      return AsyncHelper.BeginMethod(this.EndSurvey,callback,state);
    }
    /// <summary>
    /// Begin the end of the Survey asynchronously
    /// </summary>
    /// <param name="callback">The callback. Can be null.</param>
    /// <returns>The async result.</returns>
    public virtual System.IAsyncResult BeginEndSurvey(System.AsyncCallback callback)
    {
      return this.BeginEndSurvey(callback,null);
    }
    /// <summary>
    /// Finish a previously started asynchronous EndSurvey.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndEndSurvey(System.IAsyncResult asyncResult)
    {
      // Has no result; it only completes the asynchronous EndSurvey.
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    /// Determines whether a session type is supported.
    /// </summary>
    /// <param name="surveyLogSessionType">Type of the survey log session.</param>
    /// <returns>
    /// true if supported.
    /// </returns>
    public virtual bool IsSupported(Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType surveyLogSessionType)
    {
      // Lists the supported types again on every call, so the cost depends on the derived
      // ListSupportedSessionTypes.
      return System.Linq.Enumerable.Contains<Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType>(this.ListSupportedSessionTypes(),surveyLogSessionType);
    }

    /// <summary>
    /// Determines whether a session type is supported and a provided log parameter type is supported.
    /// </summary>
    /// <param name="surveyLogSessionType">Type of the survey log session.</param>
    /// <param name="logParameterType">Type of the log parameter.</param>
    /// <returns>
    /// true if both supported, false if one of both or both are not supported.
    /// </returns>
    public virtual bool IsSupported(Brimeto.Ssi.Interfaces.Gnss.DataLog.SurveyLogSessionType surveyLogSessionType, Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType logParameterType)
    {
      // Checks only the parameter list returned for the given session type; whether that list
      // exists for an unsupported session type depends on the derived
      // ListSupportedSurveyLogParameters.
      return System.Linq.Enumerable.Contains<Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType>(this.ListSupportedSurveyLogParameters(surveyLogSessionType),logParameterType);
    }

    /// <summary>
    /// Creates and returns an object of a specified type that implements the ISurveyLogParameter interface.
    /// </summary>
    /// <typeparam name="TLogParameter">The type of the log parameter.</typeparam>
    /// <param name="logParameterType">The log parameter type of the survey.</param>
    /// <returns>The newly created parameter.</returns>
    public virtual TLogParameter CreateLogParameter<TLogParameter>(Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType<TLogParameter> logParameterType) where TLogParameter: Brimeto.Ssi.Interfaces.Gnss.DataLog.ILogParameter
    {
      // Matches on the runtime type of the parameter-type object, not on instance equality, so any
      // instance of the same type as a known entry is treated as that entry. The entries are tried
      // in order and the first match wins.
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogFile.GetType())
      {
        // The double cast through object is needed because the compiler cannot tie a concrete
        // class to the generic TLogParameter; a mismatch would throw InvalidCastException here.
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogFileParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogAntennaHeight.GetType())
      {
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogAntennaHeightParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogDuration.GetType())
      {
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogDurationParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogPointCode.GetType())
      {
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogPointCodeParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogPointName.GetType())
      {
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogPointNameParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogInterval.GetType())
      {
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogIntervalParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogStartTime.GetType())
      {
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogStartTimeParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogFastStaticTime.GetType())
      {
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogFastStaticTimeParameter();
      }
      if (logParameterType.GetType() == Brimeto.Ssi.Interfaces.Gnss.DataLog.LogParameterType.LogDiagnostic.GetType())
      {
        // The diagnostic parameter is built with both flags false and the value 60, because unlike
        // the others it has constructor arguments.
        return (TLogParameter) (System.Object)new Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog.LogDiagnosticParameter(false,false,60);
      }
      // An unknown parameter type returns default(TLogParameter), which is null for reference
      // types, instead of throwing; callers must check for it.
      return default(TLogParameter);
    }

    /// <summary>
    /// Gets the type of this interface.
    /// </summary>
    public Brimeto.Ssi.InterfaceType InterfaceType
    {
      get
      {
        // Always the GNSS data log survey interface type, whatever the derived class is.
        return Brimeto.Ssi.Interfaces.Gnss.InterfaceTypeGnss.DataLogSurvey;
      }
    }
  }
}
