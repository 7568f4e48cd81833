using System;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Immutable value holder; the observation type is fixed to Satellites, so listeners can
    /// dispatch on ObservationType without casting first.
    /// </summary>
    public class SatellitesObservation : ISatellitesObservation
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SatellitesObservation(Int32 numberOfSatellites, Int32 numberOfTrackedSatellites)
        {
            // Counts are stored as given, with no range check, so zero or negative values pass
            // through unchanged.
            NumberOfSatellites = numberOfSatellites;
            NumberOfTrackedSatellites = numberOfTrackedSatellites;
        }
        

        /// <summary>
        /// The observation type.
        /// </summary>
        public ObservationType ObservationType => ObservationType.Satellites;
        

        /// <summary>
        /// The number of visible satellites.
        /// </summary>
        public Int32 NumberOfSatellites { get; private set; }
        

        /// <summary>
        /// The number of tracked satellites.
        /// </summary>
        public Int32 NumberOfTrackedSatellites { get; private set; }
    }
}
