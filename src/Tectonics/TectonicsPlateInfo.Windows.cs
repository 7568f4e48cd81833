namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>Struct to contain details about a specific tectonic plate position</summary>
    /// This is designed for passing around a data, it should not be altered by the calling application
    public struct TectonicsPlateInfo
    {
        /// Plate number within plate table.
        public int Plate;

        /// Indicates the point is within the primary polygon
        public bool Inside;

        /// Distance from the point to the primary polygon. Only useful when #Inside false.
        public double Distance;

        /// Rank of position in list. Only useful when #Inside true.
        public byte Rank;
        
        /// Whether the Distance above is fairly accurate. False means it needs improvements
        public bool Accurate; 
    }
}
