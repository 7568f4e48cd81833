/*
 * Collects satellites in a list in the order they are added, and Satellites returns that same list
 * rather than a copy. Add accepts duplicates and null entries without checks.
 */
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss.Satellites;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteContainer : ISatelliteContainer
    {
        private List<ISatellite> _satellites = new List<ISatellite>();

        public void Add(ISatellite satellite)
        {
            _satellites.Add(satellite);
        }

        public IEnumerable<ISatellite> Satellites
        {
            get { return _satellites; }
        }
    }
}
