/*
 * Wraps a single motion state value, fixed at construction, and always reports MotionState as its
 * type, so Merge in a container replaces the first existing motion state entry instead of adding
 * another.
 */
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class MotionStateObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IMotionStateObservation
	{
		public MotionStateObservation(Brimeto.Ssi.Interfaces.Gnss.Positioning.MotionState state)
		{
			State = state;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.MotionState State
		{
			get;
			private set;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.MotionState;
			}
		}
	}
}
