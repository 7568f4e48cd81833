/*
 * Coordinate observation tagged with a ground position type.
 */
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	public class GroundCoordinateObservation : CoordinateObservation, IGroundCoordinateObservation
	{
		/// <summary>
		/// The coordinates go to the base constructor; only the position type is stored here.
		/// </summary>
		public GroundCoordinateObservation(Brimeto.Ssi.Interfaces.Gnss.Coordinates coordinates, GroundPositionType groundPositionType) : base(coordinates)
		{
			GroundPositionType = groundPositionType;
		}

		/// <summary>
		/// Overriding the type keeps ground coordinates under their own key in observation
		/// containers.
		/// </summary>
		public override Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType ObservationType
		{
			get
			{
				return Brimeto.Ssi.Interfaces.Gnss.Positioning.ObservationType.GroundCoordinate;
			}
		}

		public GroundPositionType GroundPositionType
		{
			get;
			private set;
		}
	}
}
