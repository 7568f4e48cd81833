/*
 * Holds a static epoch count as logging info of kind StaticEpochs; the unsigned type rules out
 * negative counts.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogStaticEpochs : ILogStaticEpochs
    {
        public LogStaticEpochs(uint epochs)
        {
            Epochs = epochs;
        }

        public uint Epochs { get; private set; }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.StaticEpochs;
    }
}
