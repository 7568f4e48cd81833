/*
 * Read-only correction-age observation: the TimeSpan passed in is kept as given, with no range
 * check, and ObservationType always reports CorrectionAge.
 */
using System;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class CorrectionAgeObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.ICorrectionAgeObservation
	{
		public CorrectionAgeObservation(TimeSpan age)
		{
			Age = age;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.CorrectionAge;
			}
		}

		public TimeSpan Age
		{
			get;
			private set;
		}
	}
}
