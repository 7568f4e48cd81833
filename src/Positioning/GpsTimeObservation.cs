/*
 * Carries a GPS timestamp and an integer GPS-UTC offset exactly as supplied; no conversion between
 * the two is done here, and both are read-only afterwards.
 */
using System;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class GpsTimeObservation : Brimeto.Ssi.Interfaces.Gnss.Positioning.IGpsTimeObservation
	{
		public GpsTimeObservation(DateTime time, int offset)
		{
			GpsTime = time;
			GpsUtcOffset = offset;
		}

		public Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.GpsTime;
			}
		}

		public DateTime GpsTime
		{
			get;
			private set;
		}

		public int GpsUtcOffset
		{
			get;
			private set;
		}
	}
}
