/*
 * Tests the RTK base class through a driver stub whose supported lists allow only one link type,
 * two correction sources and one feature. Begin/End pairs must reach the survey overrides, and the
 * state setters must raise their events. CheckSettings must reject settings outside those lists.
 * Progress and data reports must be routed to the correction source held in the current survey
 * settings. The stub's SurveySettings is just the Started field, so a test can set the current
 * survey by assigning it.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Ssi.Interfaces.Gnss.Rtk;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class RtkSurveyTests
    {
        private class RtkDriver : SsiRtkBase
        {
            public readonly List<string> Calls = new List<string>();
            public SurveySettings Started;

            /// <summary>
            /// Returns Started, so assigning that field changes the settings the base reads without
            /// going through StartSurvey.
            /// </summary>
            public override SurveySettings SurveySettings => Started;

            public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes() =>
                new[] { LinkParameterType.SBASSatelliteSettings };

            /// <summary>
            /// Only the SBAS satellite link has sources, SBAS and Ntrip. Any other link type gets
            /// an empty list, which CheckSettings is expected to reject.
            /// </summary>
            public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType) =>
                linkParameterType == LinkParameterType.SBASSatelliteSettings
                    ? new[] { CorrectionDataSourceType.SBAS, CorrectionDataSourceType.Ntrip }
                    : new CorrectionDataSourceType[0];

            /// <summary>
            /// XFill is the only feature for every source, so settings that list the SBAS feature
            /// fail validation.
            /// </summary>
            public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType) =>
                new[] { RtkFeatureType.XFill };

            public override ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType) => throw new NotImplementedException();
            public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType) => throw new NotImplementedException();
            public override IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType) => throw new NotImplementedException();

            /// <summary>
            /// CreateDatumTransformationInternal gets no factory here; the test only builds and
            /// checks a transformation with it.
            /// </summary>
            public override IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings) =>
                CreateDatumTransformationInternal(useLocalSettings, null);

            public override IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings) => throw new NotImplementedException();

            public override void StartSurvey(SurveySettings settings)
            {
                Started = settings;
                Calls.Add("StartSurvey");
            }

            public override void CancelStartSurvey() => Calls.Add("CancelStartSurvey");
            public override void EndSurvey() => Calls.Add("EndSurvey");
            public override void DisconnectCorrectionSource(LinkParameterType linkParameterType) => Calls.Add("Disconnect " + linkParameterType);

            /// <summary>
            /// Sets all three state properties in one call; the events they raise are what the
            /// first test counts.
            /// </summary>
            public void SetStates(SurveyState survey, XFillState xFill, XFillRTXState xFillRtx)
            {
                SurveyState = survey;
                XFillState = xFill;
                XFillRTXState = xFillRtx;
            }

            /// <summary>
            /// Wrappers that expose the protected check and raise methods, so tests can act as the
            /// driver.
            /// </summary>
            public void Check(SurveySettings settings) => CheckSettings(settings);
            public void NtripProgress(GPRSNtripStartStatus status) => OnRtkGprsNtripConnectionProgress(status);
            public void DialInProgress(GSMModemDialStatus status) => OnRtkModemDialInConnectionProgress(status);
            public void DataReceivedBytes(uint bytes) => OnRtkDataReceived(bytes);
        }

        /// <summary>
        /// Settings made only of supported parts, so Check passes on them. The optional source
        /// replaces the default SBAS source.
        /// </summary>
        private static SurveySettings ValidSettings(ICorrectionDataSource source = null) => new SurveySettings
        {
            LinkParameter = new LinkParameterSBASSatelliteSettings(),
            CorrectionDataSource = source ?? new CorrectionDataSourceSBASSettings(),
            Features = new IRtkFeature[] { new RtkFeatureXFill() }
        };

        [Fact]
        public void BeginEnd_RunTheDriversSurveyMethods_AndStatesRaiseTheirEvents()
        {
            var rtk = new RtkDriver();
            var settings = ValidSettings();

            rtk.EndStartSurvey(rtk.BeginStartSurvey(settings, null, null));
            rtk.EndCancelStartSurvey(rtk.BeginCancelStartSurvey(null, null));
            rtk.EndEndSurvey(rtk.BeginEndSurvey(null, null));
            // The driver logs the link type by its enum name, giving "Disconnect
            // SBASSatelliteSettings".
            rtk.EndDisconnectCorrectionSource(rtk.BeginDisconnectCorrectionSource(LinkParameterType.SBASSatelliteSettings, null, null));

            Assert.Same(settings, rtk.Started);
            Assert.Equal(new[] { "StartSurvey", "CancelStartSurvey", "EndSurvey", "Disconnect SBASSatelliteSettings" }, rtk.Calls);

            var surveyStates = new List<SurveyState>();
            var xFillStates = new List<XFillState>();
            var xFillRtxStates = new List<XFillRTXState>();
            rtk.SurveyStateChanged += (s, e) => surveyStates.Add(e.SurveyState);
            rtk.XFillStateChanged += (s, e) => xFillStates.Add(e.XFillState);
            rtk.XFillRTXStateChanged += (s, e) => xFillRtxStates.Add(e.XFillRTXState);

            // Trace: the survey state event fires on each of the three calls even though the value
            // never changes. The XFill and XFill RTX events fire only on the second call, where 1
            // and 2 replace the defaults. The first call repeats the starting defaults, and the
            // third repeats 1 and 2.
            rtk.SetStates(SurveyState.NotSurveying, default, default);
            rtk.SetStates(SurveyState.NotSurveying, (XFillState)1, (XFillRTXState)2);
            rtk.SetStates(SurveyState.NotSurveying, (XFillState)1, (XFillRTXState)2);

            Assert.Equal(new[] { SurveyState.NotSurveying, SurveyState.NotSurveying, SurveyState.NotSurveying }, surveyStates);
            Assert.Equal(new[] { (XFillState)1 }, xFillStates);
            Assert.Equal(new[] { (XFillRTXState)2 }, xFillRtxStates);
        }

        [Fact]
        public void CheckSettings_RejectsInvalidSettings_AndPassesValidOnes()
        {
            var rtk = new RtkDriver();
            rtk.Check(ValidSettings());

            Assert.Throws<ArgumentNullException>(() => rtk.Check(null));

            var radioLink = ValidSettings();
            radioLink.LinkParameter = new LinkParameterControllerRadioSettings();
            // The controller radio link is not in ListSupportedLinkParameterTypes.
            Assert.Throws<ArgumentException>(() => rtk.Check(radioLink));

            var sbasFeature = ValidSettings();
            sbasFeature.Features = new IRtkFeature[] { new RtkFeatureSBAS() };
            Assert.Throws<ArgumentException>(() => rtk.Check(sbasFeature));

            var ntrip = new CorrectionDataSourceNTRIPSettings(new[] { (CorrectionDataFormat)1 });
            // With the format list [1], the source passes before DataFormat is set. It fails once
            // DataFormat is set to 2, which the list does not hold.
            rtk.Check(ValidSettings(ntrip));
            ntrip.DataFormat = (CorrectionDataFormat)2;
            Assert.Throws<ArgumentException>(() => rtk.Check(ValidSettings(ntrip)));

            var transformation = (DatumTransformationTimeDependent)rtk.CreateDatumTransformation(false);
            var withTransformation = ValidSettings();
            withTransformation.DatumTransformation = transformation;
            rtk.Check(withTransformation);
            // A target frame with a user epoch is expected to make the transformation invalid.
            transformation.TargetFrame = new ReferenceFrameDefinition { ReferenceFrameEpoch = ReferenceFrameEpoch.User };
            Assert.Throws<ArgumentException>(() => rtk.Check(withTransformation));
        }

        [Fact]
        public void ConnectionProgressAndReceivedData_ReachTheSettingsAndListeners()
        {
            var rtk = new RtkDriver();
            var ntripStatuses = new List<GPRSNtripStartStatus>();
            var ntrip = new CorrectionDataSourceNTRIPSettings(null);
            var directIp = new CorrectionDataSourceDirectIPSettings(null);
            var hub = new CorrectionDataSourceBrimetoHubSettings("id");
            ntrip.ConnectionStatusChanged += (s, e) => ntripStatuses.Add(e.Status);
            directIp.ConnectionStatusChanged += (s, e) => ntripStatuses.Add(e.Status);
            hub.ConnectionStatusChanged += (s, e) => ntripStatuses.Add(e.Status);

            // Each assignment swaps the source the base reads from Started, so the shared list
            // should get one status per source, in the order 1, 2, 3. The direct IP source is not
            // in the supported lists; it works here only because assigning Started skips
            // CheckSettings.
            rtk.Started = ValidSettings(ntrip);
            rtk.NtripProgress((GPRSNtripStartStatus)1);
            rtk.Started = ValidSettings(directIp);
            rtk.NtripProgress((GPRSNtripStartStatus)2);
            rtk.Started = ValidSettings(hub);
            rtk.NtripProgress((GPRSNtripStartStatus)3);
            Assert.Equal(new[] { (GPRSNtripStartStatus)1, (GPRSNtripStartStatus)2, (GPRSNtripStartStatus)3 }, ntripStatuses);

            var dialStatuses = new List<GSMModemDialStatus>();
            var gsm = new CorrectionDataSourceGSMSettings(null);
            gsm.DialInStatusChanged += (s, e) => dialStatuses.Add(e.Status);
            rtk.Started = ValidSettings(gsm);
            // Dial-in progress goes to the GSM source's own event rather than to
            // ConnectionStatusChanged.
            rtk.DialInProgress((GSMModemDialStatus)4);
            Assert.Equal(new[] { (GSMModemDialStatus)4 }, dialStatuses);

            uint received = 0;
            rtk.DataReceived += (s, e) => received = e.Bytes;
            rtk.DataReceivedBytes(512);
            Assert.Equal(512u, received);
        }
    }
}
