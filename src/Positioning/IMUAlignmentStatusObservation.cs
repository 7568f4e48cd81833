/*
 * Wraps one IMU alignment status value, stored as given and read-only after construction, and
 * always reports the IMUAlignmentStatus observation type, the key that containers use to find or
 * replace it.
 */
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class IMUAlignmentStatusObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IIMUAlignmentStatusObservation
	{
		public IMUAlignmentStatusObservation(Brimeto.Ssi.Interfaces.Gnss.Positioning.IMUAlignmentStatus alignmentStatus)
		{
			AlignmentStatus = alignmentStatus;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.IMUAlignmentStatus;
			}
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.IMUAlignmentStatus AlignmentStatus
		{
			get;
			private set;
		}
	}
}
