/*
 * Pairs a geoid deviation with its model name; both are stored as passed, with no null check on
 * the name, and are read-only after construction.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class GeoidUndulationObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IGeoidUndulationObservation
	{
		public GeoidUndulationObservation(double deviation, string geoidModel)
		{
			Deviation = deviation;
			GeoidModel = geoidModel;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.GeoidUndulation;
			}
		}

		public double Deviation
		{
			get;
			private set;
		}

		public string GeoidModel
		{
			get;
			private set;
		}
	}
}
