using System;

namespace Brimeto.Ssi.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Identifies a kind of logging information. Each value is a <see cref="LoggingInfoType{T}"/>
    /// naming the interface of its information, and the values are compared by reference.
    /// </summary>
    public class LoggingInfoType
    {
        internal LoggingInfoType()
        {
        }

        /// <summary>The achieved baseline length.</summary>
        public static readonly LoggingInfoType<ILogAchievedBaselineLength> AchievedBaselineLength = new LoggingInfoType<ILogAchievedBaselineLength>();

        /// <summary>The antenna used for logging.</summary>
        public static readonly LoggingInfoType<ILogAntenna> Antenna = new LoggingInfoType<ILogAntenna>();

        /// <summary>The antenna height.</summary>
        public static readonly LoggingInfoType<ILogAntennaHeight> AntennaHeight = new LoggingInfoType<ILogAntennaHeight>();

        /// <summary>The memory left for logging.</summary>
        public static readonly LoggingInfoType<IAvailableMemory> AvailableMemory = new LoggingInfoType<IAvailableMemory>();

        /// <summary>The elevation mask.</summary>
        public static readonly LoggingInfoType<ILogElevationMask> ElevationMask = new LoggingInfoType<ILogElevationMask>();

        /// <summary>The logging interval between epochs.</summary>
        public static readonly LoggingInfoType<ILogInterval> EpochInterval = new LoggingInfoType<ILogInterval>();

        /// <summary>The file being logged to.</summary>
        public static readonly LoggingInfoType<ILogFileInfo> LogFileInfo = new LoggingInfoType<ILogFileInfo>();

        /// <summary>The time logged so far.</summary>
        public static readonly LoggingInfoType<ILogTime> LoggingTime = new LoggingInfoType<ILogTime>();

        /// <summary>The time logged so far in a fast static session.</summary>
        public static readonly LoggingInfoType<ILogTimeFastStatic> LoggingTimeFastStatic = new LoggingInfoType<ILogTimeFastStatic>();

        /// <summary>The time logging started.</summary>
        public static readonly LoggingInfoType<ILogStartTime> LogStartTime = new LoggingInfoType<ILogStartTime>();

        /// <summary>The logging activity.</summary>
        public static readonly LoggingInfoType<ILogState> LogState = new LoggingInfoType<ILogState>();

        /// <summary>The time left to log.</summary>
        public static readonly LoggingInfoType<ILogTimeToGo> LogTimeToGo = new LoggingInfoType<ILogTimeToGo>();

        /// <summary>The name of the logged point.</summary>
        public static readonly LoggingInfoType<ILogPointName> PointName = new LoggingInfoType<ILogPointName>();

        /// <summary>The assessment for post processing.</summary>
        public static readonly LoggingInfoType<ILogPostProcessingAssessment> PostProcessingAssessment = new LoggingInfoType<ILogPostProcessingAssessment>();

        /// <summary>The name of the session.</summary>
        public static readonly LoggingInfoType<ILogSessionName> SessionName = new LoggingInfoType<ILogSessionName>();

        /// <summary>The state of the session.</summary>
        public static readonly LoggingInfoType<ILogSessionState> SessionState = new LoggingInfoType<ILogSessionState>();

        /// <summary>The number of static epochs.</summary>
        public static readonly LoggingInfoType<ILogStaticEpochs> StaticEpochs = new LoggingInfoType<ILogStaticEpochs>();

        /// <summary>The survey mode.</summary>
        public static readonly LoggingInfoType<ILogSurveyMode> SurveyMode = new LoggingInfoType<ILogSurveyMode>();

        /// <summary>The motion state of the survey.</summary>
        public static readonly LoggingInfoType<ILogSurveyMotionState> SurveyMotionState = new LoggingInfoType<ILogSurveyMotionState>();

        /// <summary>The survey type.</summary>
        public static readonly LoggingInfoType<ILogSurveyType> SurveyType = new LoggingInfoType<ILogSurveyType>();
    }

    /// <summary>
    /// A kind of logging information whose information implements <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The interface of the information.</typeparam>
    public class LoggingInfoType<T> : LoggingInfoType where T : ILogInfo
    {
        internal LoggingInfoType()
        {
        }
    }

    /// <summary>
    /// Identifies a kind of logging parameter. Each value is a <see cref="LogParameterType{T}"/>
    /// naming the interface of its parameter, and the values are compared by reference.
    /// </summary>
    public class LogParameterType
    {
        internal LogParameterType()
        {
        }

        /// <summary>The antenna height.</summary>
        public static readonly LogParameterType<ILogAntennaHeightParameter> LogAntennaHeight = new LogParameterType<ILogAntennaHeightParameter>();

        /// <summary>The diagnostic logging.</summary>
        public static readonly LogParameterType<ILogDiagnosticParameter> LogDiagnostic = new LogParameterType<ILogDiagnosticParameter>();

        /// <summary>The logging duration.</summary>
        public static readonly LogParameterType<ILogDurationParameter> LogDuration = new LogParameterType<ILogDurationParameter>();

        /// <summary>The fast static logging time.</summary>
        public static readonly LogParameterType<ILogFastStaticTimeParameter> LogFastStaticTime = new LogParameterType<ILogFastStaticTimeParameter>();

        /// <summary>The log file.</summary>
        public static readonly LogParameterType<ILogFileParameter> LogFile = new LogParameterType<ILogFileParameter>();

        /// <summary>The logging interval.</summary>
        public static readonly LogParameterType<ILogIntervalParameter> LogInterval = new LogParameterType<ILogIntervalParameter>();

        /// <summary>The point code.</summary>
        public static readonly LogParameterType<ILogPointCodeParameter> LogPointCode = new LogParameterType<ILogPointCodeParameter>();

        /// <summary>The point name.</summary>
        public static readonly LogParameterType<ILogPointNameParameter> LogPointName = new LogParameterType<ILogPointNameParameter>();

        /// <summary>The post processing assessment.</summary>
        public static readonly LogParameterType<ILogPostProcessingAssessmentParameter> LogPPA = new LogParameterType<ILogPostProcessingAssessmentParameter>();

        /// <summary>The logging start time.</summary>
        public static readonly LogParameterType<ILogStartTimeParameter> LogStartTime = new LogParameterType<ILogStartTimeParameter>();
    }

    /// <summary>
    /// A kind of logging parameter whose parameter implements <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The interface of the parameter.</typeparam>
    public class LogParameterType<T> : LogParameterType where T : ILogParameter
    {
        internal LogParameterType()
        {
        }
    }

    /// <summary>
    /// Raised when a logging session's information is updated.
    /// </summary>
    public class LogInfoUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logInfoContainer">The updated information.</param>
        public LogInfoUpdateEventArgs(ILogInfoContainer logInfoContainer)
        {
            LogInfoContainer = logInfoContainer;
        }

        /// <summary>
        /// The updated information.
        /// </summary>
        public ILogInfoContainer LogInfoContainer { get; }
    }

    /// <summary>
    /// Starts and ends data logging surveys.
    /// </summary>
    public interface ISsiDataLogSurvey
    {
    }

    /// <summary>
    /// A data logging session.
    /// </summary>
    public interface ISurveyLogSession
    {
    }

    /// <summary>
    /// A fast static logging session.
    /// </summary>
    public interface IFastStaticSurveyLogSession : ISurveyLogSession
    {
    }

    /// <summary>
    /// A static single logging session.
    /// </summary>
    public interface IStaticSingleSurveyLogSession : ISurveyLogSession
    {
    }

    /// <summary>
    /// A scheduled static single logging session.
    /// </summary>
    public interface IScheduledStaticSingleSurveyLogSession : IStaticSingleSurveyLogSession
    {
    }

    /// <summary>
    /// Information about a running logging session.
    /// </summary>
    public interface ILogInfo
    {
    }

    /// <summary>
    /// Holds the information of a logging session update.
    /// </summary>
    public interface ILogInfoContainer
    {
    }

    /// <summary>
    /// The memory left for logging.
    /// </summary>
    public interface IAvailableMemory : ILogInfo
    {
    }

    /// <summary>
    /// The achieved baseline length.
    /// </summary>
    public interface ILogAchievedBaselineLength : ILogInfo
    {
    }

    /// <summary>
    /// The antenna used for logging.
    /// </summary>
    public interface ILogAntenna : ILogInfo
    {
    }

    /// <summary>
    /// The antenna height.
    /// </summary>
    public interface ILogAntennaHeight : ILogInfo
    {
    }

    /// <summary>
    /// The elevation mask.
    /// </summary>
    public interface ILogElevationMask : ILogInfo
    {
    }

    /// <summary>
    /// The file being logged to.
    /// </summary>
    public interface ILogFileInfo : ILogInfo
    {
    }

    /// <summary>
    /// The logging interval between epochs.
    /// </summary>
    public interface ILogInterval : ILogInfo
    {
    }

    /// <summary>
    /// The name of the logged point.
    /// </summary>
    public interface ILogPointName : ILogInfo
    {
    }

    /// <summary>
    /// The assessment for post processing.
    /// </summary>
    public interface ILogPostProcessingAssessment : ILogInfo
    {
    }

    /// <summary>
    /// The name of a logging session.
    /// </summary>
    public interface ILogSessionName : ILogInfo
    {
    }

    /// <summary>
    /// The state of a logging session.
    /// </summary>
    public interface ILogSessionState : ILogInfo
    {
    }

    /// <summary>
    /// The time logging started.
    /// </summary>
    public interface ILogStartTime : ILogInfo
    {
    }

    /// <summary>
    /// The logging activity.
    /// </summary>
    public interface ILogState : ILogInfo
    {
    }

    /// <summary>
    /// The number of static epochs.
    /// </summary>
    public interface ILogStaticEpochs : ILogInfo
    {
    }

    /// <summary>
    /// The survey mode.
    /// </summary>
    public interface ILogSurveyMode : ILogInfo
    {
    }

    /// <summary>
    /// The motion state of the survey.
    /// </summary>
    public interface ILogSurveyMotionState : ILogInfo
    {
    }

    /// <summary>
    /// The survey type.
    /// </summary>
    public interface ILogSurveyType : ILogInfo
    {
    }

    /// <summary>
    /// The time logged so far.
    /// </summary>
    public interface ILogTime : ILogInfo
    {
    }

    /// <summary>
    /// The time logged so far in a fast static session.
    /// </summary>
    public interface ILogTimeFastStatic : ILogInfo
    {
    }

    /// <summary>
    /// The time left to log.
    /// </summary>
    public interface ILogTimeToGo : ILogInfo
    {
    }

    /// <summary>
    /// A parameter of a logging session.
    /// </summary>
    public interface ILogParameter
    {
    }

    /// <summary>
    /// The antenna height parameter.
    /// </summary>
    public interface ILogAntennaHeightParameter : ILogParameter
    {
    }

    /// <summary>
    /// The diagnostic logging parameter.
    /// </summary>
    public interface ILogDiagnosticParameter : ILogParameter
    {
    }

    /// <summary>
    /// The logging duration parameter.
    /// </summary>
    public interface ILogDurationParameter : ILogParameter
    {
    }

    /// <summary>
    /// The fast static logging time parameter.
    /// </summary>
    public interface ILogFastStaticTimeParameter : ILogParameter
    {
    }

    /// <summary>
    /// The log file parameter.
    /// </summary>
    public interface ILogFileParameter : ILogParameter
    {
    }

    /// <summary>
    /// The logging interval parameter.
    /// </summary>
    public interface ILogIntervalParameter : ILogParameter
    {
    }

    /// <summary>
    /// The point code parameter.
    /// </summary>
    public interface ILogPointCodeParameter : ILogParameter
    {
    }

    /// <summary>
    /// The point name parameter.
    /// </summary>
    public interface ILogPointNameParameter : ILogParameter
    {
    }

    /// <summary>
    /// The post processing assessment parameter.
    /// </summary>
    public interface ILogPostProcessingAssessmentParameter : ILogParameter
    {
    }

    /// <summary>
    /// The logging start time parameter.
    /// </summary>
    public interface ILogStartTimeParameter : ILogParameter
    {
    }

    /// <summary>
    /// The settings of a logging survey.
    /// </summary>
    public class LogSettings
    {
    }

    /// <summary>
    /// Information about the base used in post processing.
    /// </summary>
    public class PostProcessingBaseInfo
    {
    }

    /// <summary>
    /// The kind of a logging session.
    /// </summary>
    public enum SurveyLogSessionType
    {
        /// <summary>
        /// A fast static session.
        /// </summary>
        FastStatic,

        /// <summary>
        /// A scheduled static single logging session.
        /// </summary>
        ScheduledStaticSingleLogging,

        /// <summary>
        /// A static single logging session.
        /// </summary>
        StaticSingleLogging
    }

    /// <summary>
    /// The logging activity of the receiver.
    /// </summary>
    public enum LogActivityState
    {
    }

    /// <summary>
    /// The state of a logging session.
    /// </summary>
    public enum SessionState
    {
    }

    /// <summary>
    /// The survey mode.
    /// </summary>
    public enum SurveyMode
    {
    }

    /// <summary>
    /// The motion state of a survey.
    /// </summary>
    public enum SurveyMotionState
    {
    }

    /// <summary>
    /// The survey type.
    /// </summary>
    public enum SurveyType
    {
    }
}
