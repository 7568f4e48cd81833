/*
 * Gives inertial navigation drivers a common base: derived classes supply the synchronous
 * operations for the navigation mode, calibration age, IMU data and IMU streaming, and this class
 * wraps each one in a Begin/End asynchronous pair built on AsyncHelper. Each Begin method passes
 * the abstract operation as a delegate, with any argument, callback and state, to
 * AsyncHelper.BeginMethod, and the matching End method hands the returned IAsyncResult to
 * AsyncHelper.EndMethod, typed for operations that yield a value. Two-argument Begin overloads
 * forward to the three-argument form with a null state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.InertialNavigation;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.InertialNavigation
{
	/// <summary>
	/// Base class implementing the interface <see cref="ISsiInertialNavigation"/>.
	/// </summary>
	public abstract class SsiInertialNavigationBase : ISsiInertialNavigation
	{
		#region ISsiInterface

		/// <inheritdoc />
		public InterfaceType InterfaceType
		{
			// The property is not virtual, so derived classes cannot override the interface type
			// this base reports.
			get { return InterfaceTypeGnss.InertialNavigation; }
		}
		#endregion

		#region Inertial Navigation Mode

		/// <inheritdoc />
		public abstract InertialNavigationMode GetInertialNavigationMode();

		/// <inheritdoc />
		public virtual IAsyncResult BeginGetInertialNavigationMode(AsyncCallback callback, Object state)
		{
			// Passes the abstract getter as a method-group delegate, so the derived class's
			// override is what runs for the asynchronous call.
			return AsyncHelper.BeginMethod(GetInertialNavigationMode, callback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginGetInertialNavigationMode(AsyncCallback callback)
		{
			// Because the three-argument overload is virtual, overriding it also changes what this
			// convenience overload does.
			return BeginGetInertialNavigationMode(callback, null);
		}

		/// <inheritdoc />
		public virtual InertialNavigationMode EndGetInertialNavigationMode(IAsyncResult asyncResult)
		{
			// Must receive the IAsyncResult returned by BeginGetInertialNavigationMode; the type
			// argument matches the getter's return type.
			return AsyncHelper.EndMethod<InertialNavigationMode>(asyncResult);
		}

		/// <inheritdoc />
		public abstract IEnumerable<InertialNavigationMode> ListSupportedInertialNavigationModes();

		/// <inheritdoc />
		public virtual bool IsSupported(InertialNavigationMode mode)
		{
			// Re-runs the derived class's enumeration on every call and uses default equality;
			// e.g. if the list is {A, B}, IsSupported(C) is false, and an empty list makes every
			// mode unsupported.
			return ListSupportedInertialNavigationModes().Contains(mode);
		}

		/// <inheritdoc />
		public abstract void SetInertialNavigationMode(InertialNavigationMode mode);

		/// <inheritdoc />
		public virtual IAsyncResult BeginSetInertialNavigationMode(InertialNavigationMode mode, AsyncCallback callback, Object state)
		{
			// This BeginMethod overload takes the setter together with its argument, so mode is
			// forwarded to SetInertialNavigationMode.
			return AsyncHelper.BeginMethod(SetInertialNavigationMode, mode, callback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginSetInertialNavigationMode(InertialNavigationMode mode, AsyncCallback callback)
		{
			return BeginSetInertialNavigationMode(mode, callback, null);
		}

		/// <inheritdoc />
		public virtual void EndSetInertialNavigationMode(IAsyncResult asyncResult)
		{
			// Untyped EndMethod because the setter returns nothing.
			AsyncHelper.EndMethod(asyncResult);
		}

		#endregion

		#region Calibration Age

		/// <inheritdoc />
		public abstract CalibrationAgeInformation GetCalibrationAgeInformation();

		/// <inheritdoc />
		public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback, Object state)
		{
			// Same pattern as the mode getter, wrapping GetCalibrationAgeInformation.
			return AsyncHelper.BeginMethod(GetCalibrationAgeInformation, asyncCallback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback)
		{
			return BeginGetCalibrationAgeInformation(asyncCallback, null);
		}

		/// <inheritdoc />
		public virtual CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<CalibrationAgeInformation>(asyncResult);
		}

		/// <inheritdoc />
		public abstract void SetCalibrationAgeLimit(Int32 calibrationAgeLimit);

		/// <inheritdoc />
		public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, Object state)
		{
			// Forwards calibrationAgeLimit unchanged; any range check belongs to the derived
			// SetCalibrationAgeLimit.
			return AsyncHelper.BeginMethod(SetCalibrationAgeLimit, calibrationAgeLimit, callback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback)
		{
			return BeginSetCalibrationAgeLimit(calibrationAgeLimit, callback, null);
		}

		/// <inheritdoc />
		public virtual void EndSetCalibrationAgeLimit(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		#endregion

		#region IMU Streaming

		/// <inheritdoc />
		public virtual event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

		private readonly StreamingState streamingState;

		/// <inheritdoc />
		public virtual StreamingState StreamingState
		{
			// Virtual, so a derived class can override it to report its own streaming state
			// instead of the field.
			get
			{
				return streamingState;
			}
		}

		/// <inheritdoc />
		public virtual event EventHandler<ImuStateChangedEventArgs> ImuStateChanged;

		/// <inheritdoc />
		public virtual event EventHandler<ImuDataChangedEventArgs> ImuDataChanged;

		private readonly MotionSensorState imuState;
		/// <inheritdoc />
		public virtual MotionSensorState ImuState
		{
			// Virtual like StreamingState, so a derived class can override it to report its own
			// IMU state.
			get
			{
				return imuState;
			}
		}


		/// <inheritdoc />
		public virtual IAsyncResult BeginGetImuData(AsyncCallback callback, Object state)
		{
			// Wraps the derived GetImuData for a single asynchronous read.
			return AsyncHelper.BeginMethod(GetImuData, callback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginGetImuData(AsyncCallback callback)
		{
			return BeginGetImuData(callback, null);
		}

		/// <inheritdoc />
		public abstract ImuData GetImuData();

		/// <inheritdoc />
		public virtual ImuData EndGetImuData(IAsyncResult asyncResult)
		{
			// Pairs with BeginGetImuData; the type argument matches GetImuData's return type.
			return AsyncHelper.EndMethod<ImuData>(asyncResult);
		}

		/// <inheritdoc />
		public abstract void StartStreamingImuData();

		/// <inheritdoc />
		public virtual IAsyncResult BeginStartStreamingImuData(AsyncCallback callback, Object state)
		{
			// Start and stop are separate abstract operations, each wrapped in its own Begin/End
			// pair.
			return AsyncHelper.BeginMethod(StartStreamingImuData, callback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginStartStreamingImuData(AsyncCallback callback)
		{
			return BeginStartStreamingImuData(callback, null);
		}

		/// <inheritdoc />
		public virtual void EndStartStreamingImuData(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <inheritdoc />
		public abstract void StopStreamingImuData();

		/// <inheritdoc />
		public virtual IAsyncResult BeginStopStreamingImuData(AsyncCallback callback, Object state)
		{
			return AsyncHelper.BeginMethod(StopStreamingImuData, callback, state);
		}

		/// <inheritdoc />
		public virtual IAsyncResult BeginStopStreamingImuData(AsyncCallback asyncCallback)
		{
			// Forwards with a null state like the other two-argument overloads.
			return BeginStopStreamingImuData(asyncCallback, null);
		}

		/// <inheritdoc />
		public virtual void EndStopStreamingImuData(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		#endregion
	}
}
