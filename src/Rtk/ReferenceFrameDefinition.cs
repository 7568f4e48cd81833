using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A reference frame and the epoch it is used at.
    /// </summary>
    public class ReferenceFrameDefinition
    {
        /// <summary>
        /// The id of the reference frame, as the transformation factory knows it.
        /// </summary>
        public int ReferenceFrameId { get; set; }

        /// <summary>
        /// The epoch mode of the frame.
        /// </summary>
        public ReferenceFrameEpoch ReferenceFrameEpoch { get; set; }

        /// <summary>
        /// The epoch in (fractional) years when <see cref="ReferenceFrameEpoch"/> is
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceFrameEpoch.User"/>.
        /// </summary>
        public double UserEpoch { get; set; }
    }
}
