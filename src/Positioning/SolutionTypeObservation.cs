using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Immutable holder whose ObservationType is always SolutionType, letting listeners dispatch on
    /// it before casting.
    /// </summary>
    public class SolutionTypeObservation : ISolutionTypeObservation
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SolutionTypeObservation(SolutionType solutionType)
        {
            SolutionType = solutionType;
        }


        /// <summary>
        /// The observation type.
        /// </summary>
        public ObservationType ObservationType => ObservationType.SolutionType;


        /// <summary>
        /// The solution type.
        /// </summary>
        public SolutionType SolutionType { get; private set; }
    }
}
