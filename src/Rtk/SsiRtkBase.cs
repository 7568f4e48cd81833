/*
 * Keeps the survey, XFill and XFill RTX states in private fields and raises change events from
 * their protected setters. It answers capability queries by searching the lists that subclasses
 * return, and it wraps the synchronous survey operations in Begin/End pairs through AsyncHelper.
 * Subclasses supply the capability lists, the factories and the synchronous StartSurvey,
 * CancelStartSurvey, EndSurvey and DisconnectCorrectionSource. They use the protected On...
 * helpers to pass device progress (NTRIP, modem dial-in, received byte counts) on to events or to
 * the correction data source in the current SurveySettings. CheckSettings is built on the
 * IsSupported overloads, so what it accepts depends on the lists each subclass returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// SSI RTK base class, which implements some of the default behaviour for the ISsiRtk interface
    /// </summary>
    public abstract class SsiRtkBase : ISsiRtkSurvey
    {
        /// <summary>
        /// Backing field for SurveyState; it changes only through the property setter, which raises
        /// SurveyStateChanged on every assignment.
        /// </summary>
        private SurveyState m_SurveyState;
        /// <summary>
        /// Holds the enum's default value until a subclass assigns XFillState; the setter notifies
        /// only on a real change.
        /// </summary>
        private XFillState m_XFillState;
        private XFillRTXState m_XFillRTXState;

        /// <summary>
        /// Constructor.
        /// </summary>
        protected SsiRtkBase()
        {
            // Assigned to the field rather than the property, so constructing an instance raises
            // no SurveyStateChanged event.
            m_SurveyState = SurveyState.NotSurveying;
        }

        /// <inheritdoc />
        public virtual event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged;

        /// <inheritdoc />
        public virtual event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated;

        /// <inheritdoc />
        public virtual event EventHandler<XFillStateChangedEventArgs> XFillStateChanged;

        /// <inheritdoc />
        public virtual event EventHandler<XFillRTXStateChangedEventArgs> XFillRTXStateChanged;

        /// <inheritdoc />
        public virtual event EventHandler<DatumRtcmParametersEventArgs> DatumRTCMParametersUpdate;

        /// <inheritdoc />
        public virtual event EventHandler<DatumRtcmGridResidualsEventArgs> DatumRTCMGridResidualsUpdate;

        /// <inheritdoc />
        public virtual event EventHandler<CorrectionDataReceivedEventArgs> DataReceived;

        /// <inheritdoc />
        public virtual SurveyState SurveyState
        {
            get
            {
                return m_SurveyState;
            }
            // Unlike the XFill setters, this one does not compare old and new values, so assigning
            // the same state again still notifies subscribers.
            protected set
            {
                m_SurveyState = value;
                // The field is updated before the event fires, so a handler that reads SurveyState
                // sees the new value.
                OnSurveyStateChanged(this, new SurveyStateChangedEventArgs(value));
            }
        }

        /// <inheritdoc />
        public abstract SurveySettings SurveySettings { get; }

        /// <inheritdoc />
        public virtual XFillState XFillState
        {
            get
            {
                return m_XFillState;
            }
            protected set
            {
                // Assigning the current value is silent; the event fires only on an actual
                // transition.
                if (value != m_XFillState)
                {
                    m_XFillState = value;
                    // The null-conditional invoke skips raising when nobody has subscribed.
                    XFillStateChanged?.Invoke(this, new XFillStateChangedEventArgs(value));
                }
            }
        }

        /// <inheritdoc />
        public virtual XFillRTXState XFillRTXState
        {
            get
            {
                return m_XFillRTXState;
            }
            protected set
            {
                // Same change-only rule as XFillState, applied to the RTX state and its own event.
                if (value != m_XFillRTXState)
                {
                    m_XFillRTXState = value;
                    XFillRTXStateChanged?.Invoke(this, new XFillRTXStateChangedEventArgs(value));
                }
            }
        }

        /// <inheritdoc />
        public abstract IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes();

        /// <inheritdoc />
        public virtual bool IsSupported(LinkParameterType type)
        {
            // Asks the subclass for a fresh list on each call and does a linear search; an empty
            // list makes every type unsupported.
            return ListSupportedLinkParameterTypes().Contains(type);
        }

        /// <inheritdoc />
        public abstract IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType);

        /// <inheritdoc />
        public virtual bool IsSupported(LinkParameterType linkParameterType, CorrectionDataSourceType correctionDataSourceType)
        {
            // Support is judged per link type: a source type is accepted only if it appears in the
            // list returned for this particular link parameter type.
            return ListSupportedCorrectionDataSourceTypes(linkParameterType).Contains(correctionDataSourceType);
        }

        /// <inheritdoc />
        public abstract IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType);

        /// <inheritdoc />
        public virtual bool IsSupported(CorrectionDataSourceType correctionDataSourceType, RtkFeatureType rtkFeatureType)
        {
            // Feature support depends on the correction source type, so the same feature can be
            // valid for one source and rejected for another.
            return ListSupportedRtkFeatureTypes(correctionDataSourceType).Contains(rtkFeatureType);
        }

        /// <inheritdoc />
        public abstract ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType);

        /// <inheritdoc />
        public abstract ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType);

        /// <inheritdoc />
        public abstract IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType);

        /// <inheritdoc />
        public abstract IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings);

        /// <summary>
        /// Internal method to create DatumTransformation factory
        /// </summary>
        /// <param name="useLocalSettings">Use current settings of the sensor</param>
        /// <param name="transformationFactory">Transformation factory.</param>
        /// <returns></returns>
        protected IDatumTransformationTimeDependent CreateDatumTransformationInternal(bool useLocalSettings, ITransformationFactory transformationFactory)
        {
            // Source and target frames both get reference frame id 0 with the J2000 epoch, and no
            // tectonic plate is set.
            return new DatumTransformationTimeDependent(transformationFactory)
            {
                SourceFrame = new ReferenceFrameDefinition { ReferenceFrameId = 0, ReferenceFrameEpoch = ReferenceFrameEpoch.J2000 },
                TargetFrame = new ReferenceFrameDefinition { ReferenceFrameId = 0, ReferenceFrameEpoch = ReferenceFrameEpoch.J2000 },
                TectonicPlate = TectonicPlate.None

            };
        }

        /// <inheritdoc />
        public abstract IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings);

        /// <summary>
        /// Internal method to create VerticalAdjustment factory.
        /// </summary>
        /// <param name="useLocalSettings">if set to <c>true</c> [use local settings].</param>
        /// <param name="transformationFactory">The transformation factory.</param>
        /// <returns></returns>
        protected IVerticalAdjustment CreateVerticalAdjustmentInternal(in bool useLocalSettings, ITransformationFactory transformationFactory)
        {
            // Returns the time-dependent transformation through its IVerticalAdjustment interface,
            // leaving its frame and plate properties at their defaults, unlike
            // CreateDatumTransformationInternal.
            return new DatumTransformationTimeDependent(transformationFactory);
        }

        /// <summary>
        /// Sync the geoid and geodatafiles with viewpoint.
        /// </summary>
        /// <param name="sensor"></param>
        protected static bool SyncGeodataFiles(SensorBase sensor)
        {
            // Only a V2 application license exposes SyncGeoidFile; any other license returns false
            // without touching the file system.
            if (!(sensor.Driver.License is IApplicationLicenseV2 v2License)) return false;

            // The delegate takes a file name and returns the local path of the synced file; the
            // path returned for the list file is then read line by line.
            var fileName = v2License.SyncGeoidFile.Invoke("CoordSystemFiles.lst");
            // A blank or null path means the list itself could not be synced, so no listed file is
            // attempted.
            if (string.IsNullOrWhiteSpace(fileName)) return false;

            // Reading the list and the per-file sync calls sit inside this try, so any exception
            // there becomes a false result rather than propagating.
            try
            {
                //the geo file names are contained in the "CoordSystemFiles.lst" file
                var fileNames = File.ReadAllLines(fileName);
                // Files are synced in list order, and the first one that yields a blank path stops
                // the loop with false; files synced before it stay synced.
                foreach (string timeDependentGeoFile in fileNames)
                {
                    if (string.IsNullOrWhiteSpace(v2License?.SyncGeoidFile?.Invoke(timeDependentGeoFile)))
                        return false;
                }
            }
            catch (Exception)
            {
                // The exception is discarded, so callers can tell only that the sync failed, not
                // why.
                return false;
            }

            // Also reached when the list file has no lines, in which case only the list itself was
            // synced.
            return true;
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback, object state)
        {
            // Hands StartSurvey and its settings to AsyncHelper; the returned IAsyncResult is what
            // EndStartSurvey must receive to complete the call.
            return AsyncHelper.BeginMethod(StartSurvey, surveySettings, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback)
        {
            // Convenience overload that passes a null user state.
            return BeginStartSurvey(surveySettings, asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndStartSurvey(IAsyncResult asyncResult)
        {
            // Completes the operation started by BeginStartSurvey through AsyncHelper.EndMethod.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public abstract void StartSurvey(SurveySettings settings);

        /// <inheritdoc />
        public virtual IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback, object state)
        {
            // Same Begin/End pattern as BeginStartSurvey, here running the abstract
            // CancelStartSurvey with no argument.
            return AsyncHelper.BeginMethod(CancelStartSurvey, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback)
        {
            return BeginCancelStartSurvey(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndCancelStartSurvey(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public abstract void CancelStartSurvey();

        /// <inheritdoc />
        public virtual IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback, object state)
        {
            // Runs the abstract EndSurvey through AsyncHelper; complete it with EndEndSurvey.
            return AsyncHelper.BeginMethod(EndSurvey, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback)
        {
            return BeginEndSurvey(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndEndSurvey(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public abstract void EndSurvey();

        /// <inheritdoc />
        public virtual IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback, object state)
        {
            // The link parameter type is forwarded to DisconnectCorrectionSource so the subclass
            // knows which link to drop.
            return AsyncHelper.BeginMethod(DisconnectCorrectionSource, linkParameterType, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback)
        {
            return BeginDisconnectCorrectionSource(linkParameterType, asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndDisconnectCorrectionSource(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public abstract void DisconnectCorrectionSource(LinkParameterType linkParameterType);

        /// <summary>
        /// Private, so subclasses can raise SurveyStateChanged only by assigning the SurveyState
        /// property.
        /// </summary>
        private void OnSurveyStateChanged(object sender, SurveyStateChangedEventArgs e)
        {
            // Part of the interface so needs raising as an event.
            var handler = SurveyStateChanged;
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot lead to invoking null.
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Internal method to fire <see cref="ReferenceStationUpdated" /> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="T:Brimeto.Ssi.Interfaces.Gnss.Rtk.ReferenceStationUpdateEventArgs" /> instance containing the event data.</param>
        protected void OnReferenceStationUpdate(object sender, ReferenceStationUpdateEventArgs e)
        {
            // The caller supplies the sender, so a subclass may raise the event on behalf of
            // another object.
            ReferenceStationUpdated?.Invoke(sender, e);
        }

        /// <summary>
        /// Internal method to fire <see cref="DatumRTCMParametersUpdate"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DatumRtcmParametersEventArgs"/> instance containing the event data.</param>
        protected virtual void OnDatumRTCMParametersUpdate(object sender, DatumRtcmParametersEventArgs e)
        {
            // Virtual, so a subclass can override how the datum parameter event is raised.
            DatumRTCMParametersUpdate?.Invoke(sender, e);
        }

        /// <summary>
        /// Internal method to fire <see cref="DatumRTCMGridResidualsUpdate"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DatumRtcmGridResidualsEventArgs"/> instance containing the event data.</param>
        protected virtual void OnDatumRTCMGridResidualsUpdate(object sender, DatumRtcmGridResidualsEventArgs e)
        {
            DatumRTCMGridResidualsUpdate?.Invoke(sender, e);
        }

        /// <summary>
        /// Reports when ntrip connection status has changed.
        /// </summary>
        /// <param name="status">The status.</param>
        protected void OnRtkGprsNtripConnectionProgress(GPRSNtripStartStatus status)
        {
            // Nothing is reported when there are no current settings or no correction data source
            // in them.
            if (SurveySettings == null || SurveySettings.CorrectionDataSource == null) return;

            (SurveySettings.CorrectionDataSource as CorrectionDataSourceAdvancedTCP)
                ?.OnConnectionStatusChanged(new NtripConnectionStatusChangedEventArgs(status));

            (SurveySettings.CorrectionDataSource as CorrectionDataSourceBrimetoHubSettings)
                ?.OnConnectionStatusChanged(new NtripConnectionStatusChangedEventArgs(status));
        }

        /// <summary>
        /// Internal method to fire <see cref="DataReceived"/> event.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        protected void OnRtkDataReceived(uint bytes)
        {
            // The sender is always this instance, unlike the helpers that take a sender argument.
            DataReceived?.Invoke(this, new CorrectionDataReceivedEventArgs(bytes));
        }

        /// <summary>
        /// Reports when GSM modem dial in connection status has changed.
        /// </summary>
        /// <param name="status">The status.</param>
        protected void OnRtkModemDialInConnectionProgress(GSMModemDialStatus status)
        {
            // Same guard as the NTRIP helper; only a GSM base source is told about dial-in
            // progress.
            if (SurveySettings == null || SurveySettings.CorrectionDataSource == null) return;

            (SurveySettings.CorrectionDataSource as CorrectionDataSourceGSMBaseSettings)
                ?.OnDialInStatusChanged(new DialInStatusChangedEventArgs(status));
        }

        /// <summary>
        /// Interface type
        /// </summary>
        /// <value>The type of the interface.</value>
        public InterfaceType InterfaceType => InterfaceTypeGnss.RtkSurvey;

        /// <summary>
        /// Checks the settings.
        /// </summary>
        /// <param name="surveySettings">The survey settings.</param>
        /// <exception cref="System.ArgumentNullException">surveySettings</exception>
        /// <exception cref="System.ArgumentException">
        /// Invalid RTK survey settings
        /// or
        /// Invalid RTK survey settings : RTK Features
        /// or
        /// Invalid RTK survey settings : CorrectionDataFormat
        /// or
        /// Invalid RTK survey settings : UserEpoch of datumtransformation targetframe
        /// </exception>
        protected void CheckSettings(SurveySettings surveySettings)
        {
            // Checks run in a fixed order (null, link/source pairing, features, data format,
            // target frame), and the first one that fails throws.
            if (surveySettings == null)
                throw new ArgumentNullException(nameof(surveySettings));

            // LinkParameter and CorrectionDataSource are dereferenced without a null check, so
            // both must be set before this call.
            if (!IsSupported(surveySettings.LinkParameter.Type, surveySettings.CorrectionDataSource.Type))
                throw new ArgumentException("Invalid RTK survey settings", nameof(surveySettings));

            // A null Features collection skips this check. Otherwise every feature must be
            // supported for the chosen source type; for example, one unsupported feature among
            // three is enough to throw.
            if (surveySettings.Features != null &&
                surveySettings.Features.Any(f => !IsSupported(surveySettings.CorrectionDataSource.Type, f.Type)))
                throw new ArgumentException("Invalid RTK survey settings : RTK Features", nameof(surveySettings));

            // Only advanced correction sources declare supported data formats; other source types
            // skip the format check.
            if (surveySettings.CorrectionDataSource is CorrectionDataSourceAdvancedBase settings
                 && !settings.ListSupportedCorrectionDataFormats().Contains(settings.DataFormat))
                throw new ArgumentException("Invalid RTK survey settings : CorrectionDataFormat", nameof(surveySettings));

            // A null or non-time-dependent transformation ends validation here without error, so
            // the frame check applies only to DatumTransformationTimeDependent.
            if (!(surveySettings.DatumTransformation is DatumTransformationTimeDependent transformationTimeDependent))
                return;

            // CheckTargetFrame returning false is reported as an invalid user epoch on the target
            // frame.
            if (!transformationTimeDependent.CheckTargetFrame())
                throw new ArgumentException("Invalid RTK survey settings : UserEpoch of datumtransformation targetframe", nameof(surveySettings));
        }
    }
}
