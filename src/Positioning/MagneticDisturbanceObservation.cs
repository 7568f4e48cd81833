/*
 * Holds the direction and strength disturbance values of one magnetic disturbance observation,
 * read-only after construction.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class MagneticDisturbanceObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IMagneticDisturbanceObservation
	{
		/// <summary>
		/// Parameter order is direction, then strength; swapping the arguments at a call site would
		/// silently swap the stored values.
		/// </summary>
		public MagneticDisturbanceObservation(double magneticDirectionDisturbance, double magneticStrengthDisturbance)
		{
			MagneticStrengthDisturbance = magneticStrengthDisturbance;
			MagneticDirectionDisturbance = magneticDirectionDisturbance;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.MagneticDisturbance;
			}
		}

		public double MagneticDirectionDisturbance
		{
			get;
			private set;
		}

		public double MagneticStrengthDisturbance
		{
			get;
			private set;
		}
	}
}
