/*
 * Records one post-processing assessment snapshot as logging info: horizontal and vertical values,
 * satellites used, logging duration, and code and carrier values, all fixed at construction.
 */
using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogPostProcessingAssessment : ILogPostProcessingAssessment
    {
        /// <summary>
        /// Readonly fields make the snapshot immutable, and each property below only returns its
        /// field.
        /// </summary>
        private readonly double _currentHorizontal;
        private readonly double _currentVertical;
        private readonly int _numberOfUsedSatellites;
        private readonly double _currentLoggingDuration;
        private readonly double _code;
        private readonly double _carrier;

        /// <summary>
        /// Five of the six parameters are double, so swapping two of them still compiles; pass them
        /// in the declared order.
        /// </summary>
        public LogPostProcessingAssessment(double currentHorizontal, double currentVertical, int numberOfUsedSatellites, double currentLoggingDuration, double code, double carrier)
        {
            _currentHorizontal = currentHorizontal;
            _currentVertical = currentVertical;
            _numberOfUsedSatellites = numberOfUsedSatellites;
            _currentLoggingDuration = currentLoggingDuration;
            _code = code;
            _carrier = carrier;
        }

        public LoggingInfoType LoggingInfoType => LoggingInfoType.PostProcessingAssessment;

        public double CurrentHorizontal => _currentHorizontal;

        public double CurrentVertical => _currentVertical;

        public int NumberOfUsedSatellites => _numberOfUsedSatellites;

        public double CurrentLoggingDuration => _currentLoggingDuration;

        public double Code => _code;

        public double Carrier => _carrier;
    }
}
