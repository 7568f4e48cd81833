using System;

namespace Brimeto.Ssi.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Identifies a kind of observation. Each value is an <see cref="ObservationType{T}"/> naming
    /// the interface of its observation, and the values are compared by reference.
    /// </summary>
    public class ObservationType
    {
        internal ObservationType()
        {
        }

        /// <summary>A position.</summary>
        public static readonly ObservationType<ICoordinateObservation> Coordinate = new ObservationType<ICoordinateObservation>();

        /// <summary>The age of the corrections.</summary>
        public static readonly ObservationType<ICorrectionAgeObservation> CorrectionAge = new ObservationType<ICorrectionAgeObservation>();

        /// <summary>The dilution of precision.</summary>
        public static readonly ObservationType<IDilutionOfPrecisionObservation> DilutionOfPrecision = new ObservationType<IDilutionOfPrecisionObservation>();

        /// <summary>The epoch of the observations.</summary>
        public static readonly ObservationType<IEpochObservation> Epoch = new ObservationType<IEpochObservation>();

        /// <summary>The extended dilution of precision.</summary>
        public static readonly ObservationType<IExtendedDilutionOfPrecisionObservation> ExtendedDilutionOfPrecision = new ObservationType<IExtendedDilutionOfPrecisionObservation>();

        /// <summary>The geoid undulation.</summary>
        public static readonly ObservationType<IGeoidUndulationObservation> GeoidUndulation = new ObservationType<IGeoidUndulationObservation>();

        /// <summary>The GPS time.</summary>
        public static readonly ObservationType<IGpsTimeObservation> GpsTime = new ObservationType<IGpsTimeObservation>();

        /// <summary>A position on the ground.</summary>
        public static readonly ObservationType<IGroundCoordinateObservation> GroundCoordinate = new ObservationType<IGroundCoordinateObservation>();

        /// <summary>The precision of the position on the ground.</summary>
        public static readonly ObservationType<IGroundPrecisionObservation> GroundPrecision = new ObservationType<IGroundPrecisionObservation>();

        /// <summary>The HD solution type.</summary>
        public static readonly ObservationType<IHDSolutionTypeObservation> HDSolutionType = new ObservationType<IHDSolutionTypeObservation>();

        /// <summary>The alignment status of the inertial measurement unit.</summary>
        public static readonly ObservationType<IIMUAlignmentStatusObservation> IMUAlignmentStatus = new ObservationType<IIMUAlignmentStatusObservation>();

        /// <summary>The magnetic disturbance.</summary>
        public static readonly ObservationType<IMagneticDisturbanceObservation> MagneticDisturbance = new ObservationType<IMagneticDisturbanceObservation>();

        /// <summary>The motion state.</summary>
        public static readonly ObservationType<IMotionStateObservation> MotionState = new ObservationType<IMotionStateObservation>();

        /// <summary>The sigmas of the position.</summary>
        public static readonly ObservationType<IPositionSigmaObservation> PositionSigma = new ObservationType<IPositionSigmaObservation>();

        /// <summary>The precision of the position.</summary>
        public static readonly ObservationType<IPrecisionObservation> Precision = new ObservationType<IPrecisionObservation>();

        /// <summary>The ratio at RTK initialization.</summary>
        public static readonly ObservationType<IRatioAtInitializationObservation> RatioAtInitialization = new ObservationType<IRatioAtInitializationObservation>();

        /// <summary>The source position and reference system of a transformation.</summary>
        public static readonly ObservationType<IReferenceSourceObservation> ReferenceSource = new ObservationType<IReferenceSourceObservation>();

        /// <summary>The reference system of the position.</summary>
        public static readonly ObservationType<IReferenceSystemObservation> ReferenceSystem = new ObservationType<IReferenceSystemObservation>();

        /// <summary>The root mean square error.</summary>
        public static readonly ObservationType<IRmsObservation> Rms = new ObservationType<IRmsObservation>();

        /// <summary>The RTK progress.</summary>
        public static readonly ObservationType<IRtkProgressObservation> RtkProgress = new ObservationType<IRtkProgressObservation>();

        /// <summary>The RTK status.</summary>
        public static readonly ObservationType<IRtkStatusObservation> RtkStatus = new ObservationType<IRtkStatusObservation>();

        /// <summary>The RTX position type.</summary>
        public static readonly ObservationType<IRTXPositionTypeObservation> RTXPositioningType = new ObservationType<IRTXPositionTypeObservation>();

        /// <summary>The satellites used.</summary>
        public static readonly ObservationType<ISatellitesObservation> Satellites = new ObservationType<ISatellitesObservation>();

        /// <summary>The solution type.</summary>
        public static readonly ObservationType<ISolutionTypeObservation> SolutionType = new ObservationType<ISolutionTypeObservation>();

        /// <summary>The tilt of the receiver.</summary>
        public static readonly ObservationType<ITiltObservation> Tilt = new ObservationType<ITiltObservation>();

        /// <summary>The precision of the tilt.</summary>
        public static readonly ObservationType<ITiltPrecisionObservation> TiltPrecision = new ObservationType<ITiltPrecisionObservation>();

        /// <summary>The variance-covariance matrix.</summary>
        public static readonly ObservationType<IVCVObservation> VCV = new ObservationType<IVCVObservation>();

        /// <summary>The velocity.</summary>
        public static readonly ObservationType<IVelocityObservation> Velocity = new ObservationType<IVelocityObservation>();
    }

    /// <summary>
    /// A kind of observation whose observation implements <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The interface of the observation.</typeparam>
    public class ObservationType<T> : ObservationType where T : IObservation
    {
        internal ObservationType()
        {
        }
    }

    /// <summary>
    /// An observation of the receiver.
    /// </summary>
    public interface IObservation
    {
        /// <summary>
        /// The kind of the observation.
        /// </summary>
        ObservationType ObservationType { get; }
    }

    /// <summary>
    /// An observation holding a position.
    /// </summary>
    public interface ICoordinateObservation : IObservation
    {
        /// <summary>
        /// The position.
        /// </summary>
        Coordinates Coordinates { get; }
    }

    /// <summary>
    /// An observation holding the GPS time.
    /// </summary>
    public interface IGpsTimeObservation : IObservation
    {
        /// <summary>
        /// The GPS time.
        /// </summary>
        DateTime GpsTime { get; }
    }

    /// <summary>
    /// Raised when new positioning observations are available.
    /// </summary>
    public class PositioningObservationEventArgs : EventArgs
    {
        private readonly IObservationContainer _observations;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="observations">The new observations.</param>
        public PositioningObservationEventArgs(IObservationContainer observations)
        {
            _observations = observations;
        }

        /// <summary>
        /// Gets the new observations.
        /// </summary>
        /// <returns>The container holding the observations.</returns>
        public IObservationContainer GetObservations()
        {
            return _observations;
        }
    }

    /// <summary>
    /// Holds the observations of one update.
    /// </summary>
    public interface IObservationContainer
    {
    }

    /// <summary>
    /// Gives the positions of the receiver.
    /// </summary>
    public interface ISsiPositioning
    {
    }

    /// <summary>
    /// Gives the positions of a tilted receiver (beta).
    /// </summary>
    public interface ISsiTiltedMeasurementBeta
    {
    }

    /// <summary>
    /// A parameter of the positioning.
    /// </summary>
    public interface IPositioningParameter
    {
    }

    /// <summary>
    /// The motion state parameter of the positioning.
    /// </summary>
    public interface IPositioningParameterMotionState : IPositioningParameter
    {
    }

    /// <summary>
    /// The rate parameter of the positioning.
    /// </summary>
    public interface IPositioningParameterRate : IPositioningParameter
    {
    }

    /// <summary>
    /// A reference system.
    /// </summary>
    public interface IReferenceSystem
    {
    }

    /// <summary>
    /// An observation holding the age of the corrections.
    /// </summary>
    public interface ICorrectionAgeObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the dilution of precision.
    /// </summary>
    public interface IDilutionOfPrecisionObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the epoch of the observations.
    /// </summary>
    public interface IEpochObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the extended dilution of precision.
    /// </summary>
    public interface IExtendedDilutionOfPrecisionObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the geoid undulation.
    /// </summary>
    public interface IGeoidUndulationObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding a position on the ground.
    /// </summary>
    public interface IGroundCoordinateObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the precision of the position on the ground.
    /// </summary>
    public interface IGroundPrecisionObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the HD solution type.
    /// </summary>
    public interface IHDSolutionTypeObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the alignment status of the inertial measurement unit.
    /// </summary>
    public interface IIMUAlignmentStatusObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the magnetic disturbance.
    /// </summary>
    public interface IMagneticDisturbanceObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the motion state.
    /// </summary>
    public interface IMotionStateObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the sigmas of the position.
    /// </summary>
    public interface IPositionSigmaObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the precision of the position.
    /// </summary>
    public interface IPrecisionObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the ratio at RTK initialization.
    /// </summary>
    public interface IRatioAtInitializationObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the source position and reference system of a transformation.
    /// </summary>
    public interface IReferenceSourceObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the reference system of the position.
    /// </summary>
    public interface IReferenceSystemObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the root mean square error.
    /// </summary>
    public interface IRmsObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the RTK progress.
    /// </summary>
    public interface IRtkProgressObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the RTK status.
    /// </summary>
    public interface IRtkStatusObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the RTX position type.
    /// </summary>
    public interface IRTXPositionTypeObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the satellites used.
    /// </summary>
    public interface ISatellitesObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the solution type.
    /// </summary>
    public interface ISolutionTypeObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the tilt of the receiver.
    /// </summary>
    public interface ITiltObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the precision of the tilt.
    /// </summary>
    public interface ITiltPrecisionObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the variance-covariance matrix.
    /// </summary>
    public interface IVCVObservation : IObservation
    {
    }

    /// <summary>
    /// An observation holding the velocity.
    /// </summary>
    public interface IVelocityObservation : IObservation
    {
    }

    /// <summary>
    /// The settings of the positioning.
    /// </summary>
    public class PositioningSettings
    {
    }

    /// <summary>
    /// The kind of a positioning parameter.
    /// </summary>
    public enum PositioningParameterType
    {
        /// <summary>
        /// The motion state.
        /// </summary>
        MotionState,

        /// <summary>
        /// The rate.
        /// </summary>
        Rate
    }

    /// <summary>
    /// The motion state of the receiver.
    /// </summary>
    public enum MotionState
    {
    }

    /// <summary>
    /// The kind of a position on the ground.
    /// </summary>
    public enum GroundPositionType
    {
    }

    /// <summary>
    /// The HD solution type.
    /// </summary>
    public enum HDSolutionType
    {
    }

    /// <summary>
    /// The alignment status of the inertial measurement unit.
    /// </summary>
    public enum IMUAlignmentStatus
    {
    }

    /// <summary>
    /// The RTK error status.
    /// </summary>
    public enum RTKErrorStatus
    {
    }

    /// <summary>
    /// The RTK progress status.
    /// </summary>
    public enum RTKProgressStatus
    {
    }

    /// <summary>
    /// The RTX position type.
    /// </summary>
    public enum RTXPositionType
    {
    }

    /// <summary>
    /// The solution type.
    /// </summary>
    public enum SolutionType
    {
    }

    /// <summary>
    /// The calibration state of the tilt sensor.
    /// </summary>
    public enum TiltSensorCalibrationState
    {
    }
}
