using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The time-dependent datum transformation and vertical adjustment that an RTK survey applies
    /// to the receiver's positions.
    /// </summary>
    public class DatumTransformationTimeDependent : ObservationTransformation, IDatumTransformationTimeDependent
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="transformationFactory">The application's transformation factory.</param>
        public DatumTransformationTimeDependent(ITransformationFactory transformationFactory)
            : base(transformationFactory)
        {
        }

        /// <summary>
        /// Checks the target frame.
        /// </summary>
        /// <returns>False when the target frame uses the user's epoch but has none (above 0).</returns>
        public bool CheckTargetFrame()
        {
            return TargetFrame.ReferenceFrameEpoch != ReferenceFrameEpoch.User || TargetFrame.UserEpoch > 0;
        }
    }
}
