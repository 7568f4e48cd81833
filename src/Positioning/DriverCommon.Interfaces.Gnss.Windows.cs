/*
 * Holds the receiver's positioning settings and the values it reports. Two parameter classes each
 * keep one selected value and the list of values it supports. The observation classes are
 * read-only value holders; each reports a fixed ObservationType that lets a consumer cast an
 * IObservation to the matching interface. The reference-system observations wrap their scalar
 * arguments in a ReferenceSystem built in the constructor.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Positioning;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Positioning
{
	/// <summary>
	/// Keeps the selected motion state together with the states this parameter offers; the first
	/// state passed to the constructor becomes the default selection.
	/// </summary>
	public class PositioningParameterMotionState : IPositioningParameterMotionState, IPositioningParameter
	{
		private MotionState _selectedMotionState;

		private MotionState[] _supportedMotionStates;

		/// <summary>
		/// Has no access modifier, so it is private; callers see the supported states only through
		/// ListSupportedMotionStates.
		/// </summary>
		MotionState[] SupportedMotionStates
		{
			get
			{
				return this._supportedMotionStates;
			}
			set
			{
				this._supportedMotionStates = value;
			}
		}

		public PositioningParameterType Type
		{
			get
			{
				return PositioningParameterType.MotionState;
			}
		}

		public virtual MotionState State
		{
			get
			{
				return this._selectedMotionState;
			}
			// Stores any value, including one that is not in the supported list.
			set
			{
				this._selectedMotionState = value;
			}
		}

		/// <summary>
		/// Needs at least one state: an empty argument list makes states[0] throw
		/// IndexOutOfRangeException. The array is kept by reference, so an explicit array passed by
		/// the caller stays shared with this object.
		/// </summary>
		public PositioningParameterMotionState(params MotionState[] states)
		{
			this._selectedMotionState = states[0];
			this.SupportedMotionStates = states;
		}

		/// <summary>
		/// Lazy iterator: the field is read only when enumeration starts, and the states come out
		/// in constructor order.
		/// </summary>
		public IEnumerable<MotionState> ListSupportedMotionStates()
		{
			MotionState[] states = this.SupportedMotionStates;
			for (int i = 0; i < states.Length; i++)
			{
				yield return states[i];
			}
		}
	}

	/// <summary>
	/// Uses the same pattern as the motion-state parameter: the first rate given is the default,
	/// and the Rate setter accepts values outside the supported list.
	/// </summary>
	public class PositioningParameterRate : IPositioningParameterRate, IPositioningParameter
	{
		private PositionRate _rate;

		private PositionRate[] _supportedRates;

		PositionRate[] SupportedRates
		{
			get
			{
				return this._supportedRates;
			}
			set
			{
				this._supportedRates = value;
			}
		}

		public PositioningParameterType Type
		{
			get
			{
				return PositioningParameterType.Rate;
			}
		}

		public virtual PositionRate Rate
		{
			get
			{
				return this._rate;
			}
			set
			{
				this._rate = value;
			}
		}

		/// <summary>
		/// Throws IndexOutOfRangeException when called with no rates; the array is stored by
		/// reference, not copied.
		/// </summary>
		public PositioningParameterRate(params PositionRate[] rates)
		{
			this._rate = rates[0];
			this.SupportedRates = rates;
		}

		/// <summary>
		/// Yields the rates lazily in the order they were passed to the constructor.
		/// </summary>
		public IEnumerable<PositionRate> ListSupportedPositionRates()
		{
			PositionRate[] rates = this.SupportedRates;
			for (int i = 0; i < rates.Length; i++)
			{
				yield return rates[i];
			}
		}
	}

	/// <summary>
	/// Stores the seven error figures exactly as given, with no range or consistency check between
	/// the sigmas and the ellipse axes.
	/// </summary>
	public class PositionSigmaObservation : IPositionSigmaObservation, IObservation
	{
		public double SigmaNorth { get; private set; }

		public double SigmaEast { get; private set; }

		public double SigmaHeight { get; private set; }

		public double CovarianceNE { get; private set; }

		public double SemiMajorAxis { get; private set; }

		public double SemiMinorAxis { get; private set; }

		public double Orientation { get; private set; }

		public ObservationType ObservationType
		{
			get
			{
				return ObservationType.PositionSigma;
			}
		}

		public PositionSigmaObservation(double sigmaNorth, double sigmaEast, double sigmaHeight, double covarianceNe, double semiMajorAxis, double semiMinorAxis, double orientation)
		{
			this.Orientation = orientation;
			this.SigmaNorth = sigmaNorth;
			this.SigmaEast = sigmaEast;
			this.SigmaHeight = sigmaHeight;
			this.CovarianceNE = covarianceNe;
			this.SemiMajorAxis = semiMajorAxis;
			this.SemiMinorAxis = semiMinorAxis;
		}
	}

	public class PrecisionObservation : IPrecisionObservation, IObservation
	{
		public virtual ObservationType ObservationType
		{
			get
			{
				return ObservationType.Precision;
			}
		}

		public double VerticalPrecision { get; private set; }

		public double HorizontalPrecision { get; private set; }

		/// <summary>
		/// Horizontal precision comes first here, although the properties are declared vertical
		/// first, so keep the order at call sites.
		/// </summary>
		public PrecisionObservation(double horizontalPrecision, double verticalPrecision)
		{
			VerticalPrecision = verticalPrecision;
			HorizontalPrecision = horizontalPrecision;
		}
	}

	public class RatioAtInitializationObservation : IRatioAtInitializationObservation, IObservation
	{
		public double Ratio { get; private set; }

		public ObservationType ObservationType
		{
			get
			{
				return ObservationType.RatioAtInitialization;
			}
		}

		public RatioAtInitializationObservation(double ratio)
		{
			this.Ratio = ratio;
		}
	}

	/// <summary>
	/// Reports ReferenceSource through IObservation because it lists that interface again and hides
	/// the base property with new. The hiding property is not virtual, so code that holds the
	/// object as a ReferenceSystemObservation still reads ReferenceSystem.
	/// </summary>
	public class ReferenceSourceObservation : ReferenceSystemObservation, IReferenceSourceObservation, IReferenceSystemObservation, IObservation
	{
		public Coordinates Coordinates { get; private set; }

		public new ObservationType ObservationType
		{
			get
			{
				return ObservationType.ReferenceSource;
			}
		}

		/// <summary>
		/// Passes every argument except coordinates to the base class, which wraps them in a
		/// ReferenceSystem.
		/// </summary>
		public ReferenceSourceObservation(Coordinates coordinates, int id, string name, double epoch, int globalEpsgId, int ISOId, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate tectonicPlate)
			: base(id, name, epoch, globalEpsgId, ISOId, tectonicPlate)
		{
			Coordinates = coordinates;
		}
	}

	public class ReferenceSystemObservation : IReferenceSystemObservation, IObservation
	{
		private readonly IReferenceSystem _referenceSystem;

		public ObservationType ObservationType
		{
			get
			{
				return ObservationType.ReferenceSystem;
			}
		}

		public IReferenceSystem ReferenceSystem
		{
			get
			{
				return this._referenceSystem;
			}
		}

		public ReferenceSystemObservation(int id, string name, double epoch, int globalEpsgId, int isoId, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate tectonicPlate)
		{
			// Builds the ReferenceSystem once, and the readonly field means it cannot be replaced
			// afterwards.
			this._referenceSystem = new ReferenceSystem(id, name, epoch, globalEpsgId, isoId, tectonicPlate);
		}
	}

	/// <summary>
	/// All six fields are readonly and are set only in the constructor, so an instance never
	/// changes after construction.
	/// </summary>
	public class ReferenceSystem : IReferenceSystem
	{
		private readonly int _id;

		private readonly Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate _tectonicPlate;

		private readonly double _epoch;

		private readonly int _isoId;

		private readonly string _name;

		private readonly int _globalEpsgId;

		public int Id
		{
			get
			{
				return this._id;
			}
		}

		public Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate TectonicPlate
		{
			get
			{
				return this._tectonicPlate;
			}
		}

		public double Epoch
		{
			get
			{
				return this._epoch;
			}
			
		}

		public int ISOId
		{
			get
			{
				return this._isoId;
			}
		}

		public string Name
		{
			get
			{
				return this._name;
			}
		}

		public int GlobalEpsgId
		{
			get
			{
				return this._globalEpsgId;
			}
		}

		public ReferenceSystem(int id, string name, double epoch, int globalEpsgId, int isoId, Brimeto.Ssi.Interfaces.Gnss.Rtk.TectonicPlate tectonicPlate)
		{
			this._id = id;
			this._name = name;
			this._epoch = epoch;
			this._globalEpsgId = globalEpsgId;
			this._isoId = isoId;
			this._tectonicPlate = tectonicPlate;
		}
	}

	public class RmsObservation : IRmsObservation, IObservation
	{
		public double Rms { get; private set; }

		public ObservationType ObservationType
		{
			get
			{
				return ObservationType.Rms;
			}
		}

		public RmsObservation(double rms)
		{
			this.Rms = rms;
		}
	}

	public class RtkProgressObservation : IRtkProgressObservation, IObservation
	{
		public RTKProgressStatus RTKProgressStatus { get; private set; }

		public ObservationType ObservationType
		{
			get
			{
				return ObservationType.RtkProgress;
			}
		}

		public RtkProgressObservation(RTKProgressStatus rtkProgressStatus)
		{
			RTKProgressStatus = rtkProgressStatus;
		}
	}

	public class RtkStatusObservation : IRtkStatusObservation, IObservation
	{
		public RTKErrorStatus RTKErrorStatus { get; private set; }

		public ObservationType ObservationType
		{
			get
			{
				return ObservationType.RtkStatus;
			}
		}

		public RtkStatusObservation(RTKErrorStatus rtkErrorStatus)
		{
			this.RTKErrorStatus = rtkErrorStatus;
		}
	}

	public class RTXPositionTypeObservation : IRTXPositionTypeObservation, IObservation
	{
		public ObservationType ObservationType
		{
			get
			{
				return ObservationType.RTXPositioningType;
			}
		}

		public RTXPositionType RtxPositionType { get; private set; }

		public RTXPositionTypeObservation(RTXPositionType rtxPositionType)
		{
			RtxPositionType = rtxPositionType;
		}
	}
}
