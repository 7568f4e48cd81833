/*
 * Holds the three dilution-of-precision values passed in, unchanged and read-only after
 * construction, tagged as DilutionOfPrecision.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class DilutionOfPrecisionObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IDilutionOfPrecisionObservation
	{
		public DilutionOfPrecisionObservation(double hdop, double vdop, double pdop)
		{
			HDOP = hdop;
			VDOP = vdop;
			PDOP = pdop;
		}

		/// <summary>
		/// Virtual so the extended subclass can report its own type; containers match entries on
		/// this value.
		/// </summary>
		public virtual Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.DilutionOfPrecision;
			}
		}

		public double HDOP
		{
			get;
			private set;
		}

		public double VDOP
		{
			get;
			private set;
		}

		public double PDOP
		{
			get;
			private set;
		}
	}
}
