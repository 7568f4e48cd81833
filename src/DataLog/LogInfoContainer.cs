/*
 * Holds a sequence of logging info objects and lets callers test for, or fetch, an entry by its
 * runtime type.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogInfoContainer : ILogInfoContainer
    {
        private readonly IEnumerable<ILogInfo> _logInfos;

        public LogInfoContainer(IEnumerable<ILogInfo> logInfos)
        {
            _logInfos = logInfos;
        }

        /// <summary>
        /// The argument only fixes TLogInfo, and matching is done by runtime type through OfType.
        /// </summary>
        public bool HasLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo
        {
            return _logInfos.OfType<TLogInfo>().Any();
        }

        /// <summary>
        /// Returns the first matching item, or default (null for reference types) when nothing
        /// matches.
        /// </summary>
        public TLogInfo GetLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo
        {
            foreach (var logInfo in _logInfos.OfType<TLogInfo>())
            {
                return logInfo;
            }

            return default;
        }
    }
}
