/*
 * Adds GDOP and TDOP to the base dilution values, which go to the base constructor unchanged.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class ExtendedDilutionOfPrecisionObservation : DilutionOfPrecisionObservation, Brimeto.Ssi.Interfaces.Gnss.Positioning.IExtendedDilutionOfPrecisionObservation
	{
		public ExtendedDilutionOfPrecisionObservation(double hdop, double vdop, double pdop, double gdop, double tdop) : base(hdop, vdop, pdop)
		{
			TDOP = tdop;
			GDOP = gdop;
		}

		/// <summary>
		/// Overriding the base type makes containers treat this as an ExtendedDilutionOfPrecision
		/// entry, apart from plain dilution entries.
		/// </summary>
		public override Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.ExtendedDilutionOfPrecision;
			}
		}

		public double TDOP
		{
			get;
			private set;
		}

		public double GDOP
		{
			get;
			private set;
		}
	}
}
