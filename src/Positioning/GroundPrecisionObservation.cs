/*
 * Takes the same two precision values as PrecisionObservation and passes them to its constructor
 * unchanged; only the reported observation type differs.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class GroundPrecisionObservation : PrecisionObservation, Brimeto.Ssi.Interfaces.Gnss.Positioning.IGroundPrecisionObservation
	{
		public GroundPrecisionObservation(double horizontalPrecision, double verticalPrecision) : base(horizontalPrecision, verticalPrecision)
		{
		}

		/// <summary>
		/// Containers look up and merge entries by this value.
		/// </summary>
		public override Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.GroundPrecision;
			}
		}
	}
}
