/*
 * Wraps one epoch number, stored as given and read-only afterwards; ObservationType always returns
 * Epoch, the key that observation containers match on.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class EpochObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IEpochObservation
	{
		public EpochObservation(int epoch)
		{
			Epoch = epoch;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.Epoch;
			}
		}

		public int Epoch
		{
			get;
			private set;
		}
	}
}
