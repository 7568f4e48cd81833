/*
 * Wraps a receiver file description as logging info of kind LogFileInfo, so that file details can
 * travel with the other logging entries.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;
using Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogFileInfo : ILogFileInfo
    {
        public LogFileInfo(IReceiverFileInfo receiverFileInfo)
        {
            // The reference is stored as passed, and a null argument is not rejected.
            ReceiverFileInfo = receiverFileInfo;
        }

        public IReceiverFileInfo ReceiverFileInfo { get; private set; }        

        public LoggingInfoType LoggingInfoType => LoggingInfoType.LogFileInfo;
    }
}
