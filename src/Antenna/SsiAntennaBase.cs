using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Antenna;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// base class for the Antenna
    /// </summary>
    public abstract class SsiAntennaBase : ISsiAntenna
    {
        #region Public properties

        /// <summary>
        /// Type of interface.
        /// </summary>
        public InterfaceType InterfaceType => InterfaceTypeGnss.Antenna;

        #endregion

        #region abstract method

        /// <summary>
        /// Gets the list of antenna types supported by the antenna interface.
        /// </summary>
        /// <returns><see cref="T:System.Collections.Generic.IEnumerable{AntennaType}"/> containing the list of 
        /// <see cref="Brimeto.Ssi.Interfaces.Gnss.Antenna.AntennaType"/> supported by the antenna interface.
        /// </returns>
        public abstract IEnumerable<AntennaType> ListSupportedAntennaTypes();

        /// <summary>
        /// Gets an antenna object for the specified type.
        /// </summary>
        /// <param name="type">The <see cref="AntennaType"/> to return.</param>
        /// <returns><see cref="IAntenna"/> object representing specific implementation of the antenna, 
        /// or null if the <paramref name="type"/> is not supported.</returns>
        public abstract IAntenna GetAntenna(AntennaType type);

        /// <summary>
        /// Sets the specified antenna.
        /// </summary>
        /// <param name="antenna">The <see cref="IAntenna"/> to set.</param>
        public abstract void SetAntenna(IAntenna antenna);

        #endregion

        #region public Asynchronous methods

        /// <summary>
        /// Begins an asynchronous operation to retrieve the current <see cref="IAntenna"/> configuration information from the device.
        /// </summary>
        /// <param name="type">The specific implementation of the antenna to return.</param>
        /// <param name="asyncCallback">The optional callback to invoke when the operation is complete.</param>
        /// <param name="state">A user-defined object that contains information about the asynchronous operation.</param>
        /// <returns><see cref="IAsyncResult"/> object that represents the asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback,
            object state) =>
            AsyncHelper.BeginMethod(GetAntenna, type, asyncCallback, state);

        /// <summary>
        /// Begins an asynchronous operation to retrieve the current <see cref="IAntenna"/> configuration information from the device.
        /// </summary>
        /// <param name="type">The specific implementation of the antenna to return.</param>
        /// <param name="asyncCallback">The optional callback to invoke when the operation is complete.</param>
        /// <returns><see cref="IAsyncResult"/> object that represents the asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback)
            => BeginGetAntenna(type, asyncCallback, null);

        /// <summary>
        /// Gets the asynchronous result from the device.
        /// </summary>
        /// <param name="asyncResult"><see cref="IAsyncResult"/> object that represents the asynchronous operation.</param>
        /// <returns>returns a <see cref="IAntenna"/> object</returns>
        public virtual IAntenna EndGetAntenna(IAsyncResult asyncResult) => AsyncHelper.EndMethod<IAntenna>(asyncResult);

        /// <summary>
        /// Begins an asynchronous operation to send the specified <see cref="IAntenna"/> to the device.
        /// </summary>
        /// <param name="antenna">The <see cref="IAntenna"/> antenna information to set. </param>
        /// <param name="asyncCallback">The optional callback to invoke when the operation is complete.</param>
        /// <param name="state">A user-defined object that contains information about the asynchronous operation.</param>
        /// <returns><see cref="IAsyncResult"/> object that represents the asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetAntenna(IAntenna antenna, AsyncCallback asyncCallback,
            object state) =>
            AsyncHelper.BeginMethod(SetAntennaAsyncHelper, antenna, asyncCallback, state);

        /// <summary>
        /// Begins an asynchronous operation to send the specified <see cref="IAntenna"/> to the device.
        /// </summary>
        /// <param name="antenna">The <see cref="IAntenna"/> antenna information to set. </param>
        /// <param name="asyncCallback">The optional callback to invoke when the operation is complete.</param>
        /// <returns><see cref="IAsyncResult"/> object that represents the asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetAntenna(IAntenna antenna, AsyncCallback asyncCallback)
            => BeginSetAntenna(antenna, asyncCallback, null);

        /// <summary>
        /// Ends the asynchronous set antenna operation.
        /// </summary>
        /// <param name="asyncResult"><see cref="IAsyncResult"/> object that represents the asynchronous operation.</param>
        public virtual void EndSetAntenna(IAsyncResult asyncResult) => AsyncHelper.EndMethod(asyncResult);

        #endregion

        /// <summary>
        /// Indicates that a specified <see cref="AntennaType"/> is supported by the current device.
        /// </summary>
        /// <param name="type"><see cref="AntennaType"/> to check for support.</param>
        /// <returns>True, if the specified <see cref="AntennaType"/> is supported by the device; otherwise, false.</returns>
        public virtual bool IsSupported(AntennaType type)
        {
            // Calls ListSupportedAntennaTypes on every check, so a derived class that builds that
            // list afresh pays for it each time.
            return ListSupportedAntennaTypes().Contains(type);
        }
        #region Helper methods
        /// <summary>
        /// Wraps SetAntenna in a method group with one argument so it fits AsyncHelper.BeginMethod
        /// in the same way GetAntenna does.
        /// </summary>
        private void SetAntennaAsyncHelper(IAntenna antenna)
        {
            SetAntenna(antenna);
        }

        /// <summary>
        /// Maps between Measurement methods of the Brimeto.Ssi.Interfaces.Gnss.Antenna.MeasurementMethod enum 
        /// and character esq: used in ReceiverGCAntennaMeasMeth
        /// </summary>
        /// <param name="measurementMethod">The Brimeto.Ssi.Interfaces.Gnss.Antenna.MeasurementMethod enumeration</param>
        /// <returns>The corresponding character used in esq.ReceiverGCAntennaMeasMeth.</returns>
        public static char MapMeasurementMethod(MeasurementMethod measurementMethod)
        {
            // The code characters are what the device uses for each measurement method; changing
            // one here also requires changing the reverse mapping below, or a round trip will no
            // longer give back the same value.
            switch (measurementMethod)
            {
                case MeasurementMethod.None:
                    return 'V';
                case MeasurementMethod.BottomPhaseCenter:
                    return '0';
                case MeasurementMethod.TopOfAdaptor:
                    return '1';
                case MeasurementMethod.TopOfChokeRing:
                    return '2';
                case MeasurementMethod.TopSideOfGpsBackPlate:
                    return '3';
                case MeasurementMethod.TopSideOfGlonassBackPlate:
                    return '4';
                case MeasurementMethod.TopSideOfDualFrequencyBackPlate:
                    return '5';
                case MeasurementMethod.TopOfInternalBase:
                    return '6';
                case MeasurementMethod.BottomOfInternalBase:
                    return '7';
                case MeasurementMethod.ClosestBaseMarkerToParametersBase:
                    return '8';
                case MeasurementMethod.BottomOfConnectorBetweenTheRadioAndRcvrUnit:
                    return '9';
                // Any enum value not listed, including ones added later, is sent as 'S'.
                default:
                    return 'S';
            }
        }

        /// <summary>
        /// Maps between esq: ReceiverGCAntennaMeasMeth characters and 
        /// the measurement methods of the Brimeto.Ssi.Interfaces.Gnss.Antenna.MeasurementMethod
        /// </summary>
        /// <param name="measurementMethod">The esq: ReceiverGCAntennaMeasMeth character </param>
        /// <returns>The corresponding Brimeto.Ssi.Interfaces.Gnss.Antenna.MeasurementMethod enumeration.</returns>
        public static MeasurementMethod MapMeasurementMethod(char measurementMethod)
        {
            // This is not an exact inverse of the mapping above: 'S' maps back to
            // BottomPhaseCenter, which maps forward to '0'. So an unlisted method sent as 'S'
            // comes back as BottomPhaseCenter.
            switch (measurementMethod)
            {
                case 'V':
                    return MeasurementMethod.None;
                case '0':
                    return MeasurementMethod.BottomPhaseCenter;
                case '1':
                    return MeasurementMethod.TopOfAdaptor;
                case '2':
                    return MeasurementMethod.TopOfChokeRing;
                case '3':
                    return MeasurementMethod.TopSideOfGpsBackPlate;
                case '4':
                    return MeasurementMethod.TopSideOfGlonassBackPlate;
                case '5':
                    return MeasurementMethod.TopSideOfDualFrequencyBackPlate;
                case '6':
                    return MeasurementMethod.TopOfInternalBase;
                case '7':
                    return MeasurementMethod.BottomOfInternalBase;
                case '8':
                    return MeasurementMethod.ClosestBaseMarkerToParametersBase;
                case '9':
                    return MeasurementMethod.BottomOfConnectorBetweenTheRadioAndRcvrUnit;
                case 'S':
                    // 'S' is read as BottomPhaseCenter even though it is not what the forward
                    // mapping produces for that method.
                    return MeasurementMethod.BottomPhaseCenter;
                default:
                    // Any character not listed, including a lowercase letter, falls back to None,
                    // which is also what 'V' means. The two cases cannot be told apart afterwards.
                    return MeasurementMethod.None;
            }
        }
        #endregion
    }
}
