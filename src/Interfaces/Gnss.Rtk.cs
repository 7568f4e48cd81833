using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Starts and ends RTK surveys.
    /// </summary>
    public interface ISsiRtkSurvey
    {
        /// <summary>
        /// The settings of the running survey.
        /// </summary>
        SurveySettings SurveySettings { get; }
    }

    /// <summary>
    /// The settings of an RTK survey, filled by the caller before the survey starts.
    /// </summary>
    public class SurveySettings
    {
        /// <summary>
        /// The link the corrections come over.
        /// </summary>
        public ILinkParameter LinkParameter { get; set; }

        /// <summary>
        /// The source of the corrections.
        /// </summary>
        public ICorrectionDataSource CorrectionDataSource { get; set; }

        /// <summary>
        /// The RTK features to use; null for none.
        /// </summary>
        public IEnumerable<IRtkFeature> Features { get; set; }

        /// <summary>
        /// The datum transformation applied to the positions; null for none.
        /// </summary>
        public IDatumTransformationTimeDependent DatumTransformation { get; set; }

        /// <summary>
        /// The vertical adjustment applied to the heights; null for none.
        /// </summary>
        public IVerticalAdjustment VerticalAdjustment { get; set; }
    }

    /// <summary>
    /// The link that corrections come over.
    /// </summary>
    public interface ILinkParameter
    {
        /// <summary>
        /// The kind of link.
        /// </summary>
        LinkParameterType Type { get; }
    }

    /// <summary>
    /// A source of correction data.
    /// </summary>
    public interface ICorrectionDataSource
    {
        /// <summary>
        /// The kind of source.
        /// </summary>
        CorrectionDataSourceType Type { get; }
    }

    /// <summary>
    /// A feature of an RTK survey.
    /// </summary>
    public interface IRtkFeature
    {
        /// <summary>
        /// The kind of feature.
        /// </summary>
        RtkFeatureType Type { get; }
    }

    /// <summary>
    /// Raised when a mount point is needed. A subscriber sets <see cref="MountPoint"/>, or
    /// <see cref="Cancel"/> to give none.
    /// </summary>
    public class MountPointRequestedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="loadSourceTableDelegate">Loads the caster's source table.</param>
        public MountPointRequestedEventArgs(Func<IEnumerable<string[]>> loadSourceTableDelegate)
        {
            LoadSourceTableDelegate = loadSourceTableDelegate;
        }

        /// <summary>
        /// Loads the caster's source table, one array of fields per entry.
        /// </summary>
        public Func<IEnumerable<string[]>> LoadSourceTableDelegate { get; }

        /// <summary>
        /// Whether the request is cancelled.
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// The chosen mount point.
        /// </summary>
        public string MountPoint { get; set; }
    }

    /// <summary>
    /// A time-dependent transformation between reference frames.
    /// </summary>
    public interface IDatumTransformationTimeDependent
    {
    }

    /// <summary>
    /// Turns grid heights into ellipsoidal heights through a geoid model.
    /// </summary>
    public interface IVerticalAdjustment
    {
    }

    /// <summary>
    /// A Bluetooth device.
    /// </summary>
    public interface IBluetoothDevice
    {
    }

    /// <summary>
    /// The Bluetooth devices found.
    /// </summary>
    public class BluetoothDeviceListContainer
    {
    }

    /// <summary>
    /// The settings of the controller's radio link.
    /// </summary>
    public interface ILinkParameterControllerRadioSettings : ILinkParameter
    {
    }

    /// <summary>
    /// The settings of the SBAS satellite link.
    /// </summary>
    public interface ILinkParameterSBASSatelliteSettings : ILinkParameter
    {
    }

    /// <summary>
    /// The SBAS feature.
    /// </summary>
    public interface IRtkFeatureSBAS : IRtkFeature
    {
    }

    /// <summary>
    /// The xFill feature.
    /// </summary>
    public interface IRtkFeatureXFill : IRtkFeature
    {
    }

    /// <summary>
    /// A correction data source whose data format can be chosen.
    /// </summary>
    public interface ICorrectionDataSourceAdvanced : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of the licensed VRS augmentation service.
    /// </summary>
    public interface ICorrectionDataSourceAugmentationServiceSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a Bluetooth correction data source.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a base's Bluetooth correction data source.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothBaseSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a rover's Bluetooth correction data source.
    /// </summary>
    public interface ICorrectionDataSourceBluetoothRoverSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of the Brimeto Hub services.
    /// </summary>
    public interface ICorrectionDataSourceBrimetoHubSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a direct IP correction data source.
    /// </summary>
    public interface ICorrectionDataSourceDirectIPSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a base's direct IP correction data source.
    /// </summary>
    public interface ICorrectionDataSourceDirectIPBaseSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of correction data handed in from outside.
    /// </summary>
    public interface ICorrectionDataSourceExternalCorrectionDataSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings shared by the GSM correction data sources.
    /// </summary>
    public interface ICorrectionDataSourceGSMBaseSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a GSM modem dialling in directly.
    /// </summary>
    public interface ICorrectionDataSourceGSMSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of an external GSM modem.
    /// </summary>
    public interface ICorrectionDataSourceGSMExternalSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of the receiver's internal GSM modem.
    /// </summary>
    public interface ICorrectionDataSourceGSMInternalSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of an NTRIP caster.
    /// </summary>
    public interface ICorrectionDataSourceNTRIPSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of an NTRIP caster with a virtual reference station.
    /// </summary>
    public interface ICorrectionDataSourceNTRIPWithVRSPositionSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of the Brimeto cloud PPP service.
    /// </summary>
    public interface ICorrectionDataSourcePPPServiceSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a radio correction data source.
    /// </summary>
    public interface ICorrectionDataSourceRadioSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a base's radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioBaseSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of a rover's radio.
    /// </summary>
    public interface ICorrectionDataSourceRadioRoverSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// The settings of the SBAS correction data source.
    /// </summary>
    public interface ICorrectionDataSourceSBASSettings : ICorrectionDataSource
    {
    }

    /// <summary>
    /// Raised when correction data has been received.
    /// </summary>
    public class CorrectionDataReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bytes">The number of bytes received.</param>
        public CorrectionDataReceivedEventArgs(uint bytes)
        {
            Bytes = bytes;
        }

        /// <summary>
        /// The number of bytes received.
        /// </summary>
        public uint Bytes { get; }
    }

    /// <summary>
    /// Raised when RTCM datum grid residuals have been received.
    /// </summary>
    public class DatumRtcmGridResidualsEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised when RTCM datum parameters have been received.
    /// </summary>
    public class DatumRtcmParametersEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised when the dial-in status of a GSM modem changes.
    /// </summary>
    public class DialInStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="status">The new status.</param>
        public DialInStatusChangedEventArgs(GSMModemDialStatus status)
        {
            Status = status;
        }

        /// <summary>
        /// The new status.
        /// </summary>
        public GSMModemDialStatus Status { get; }
    }

    /// <summary>
    /// Raised when the status of a connection to a caster changes.
    /// </summary>
    public class NtripConnectionStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="status">The new status.</param>
        public NtripConnectionStatusChangedEventArgs(GPRSNtripStartStatus status)
        {
            Status = status;
        }

        /// <summary>
        /// The new status.
        /// </summary>
        public GPRSNtripStartStatus Status { get; }
    }

    /// <summary>
    /// Raised when the reference station is updated.
    /// </summary>
    public class ReferenceStationUpdateEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised when the state of the survey changes.
    /// </summary>
    public class SurveyStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="surveyState">The new state.</param>
        public SurveyStateChangedEventArgs(SurveyState surveyState)
        {
            SurveyState = surveyState;
        }

        /// <summary>
        /// The new state.
        /// </summary>
        public SurveyState SurveyState { get; }
    }

    /// <summary>
    /// Raised when the xFill state changes.
    /// </summary>
    public class XFillStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="xFillState">The new state.</param>
        public XFillStateChangedEventArgs(XFillState xFillState)
        {
            XFillState = xFillState;
        }

        /// <summary>
        /// The new state.
        /// </summary>
        public XFillState XFillState { get; }
    }

    /// <summary>
    /// Raised when the xFill RTX state changes.
    /// </summary>
    public class XFillRTXStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="xFillRTXState">The new state.</param>
        public XFillRTXStateChangedEventArgs(XFillRTXState xFillRTXState)
        {
            XFillRTXState = xFillRTXState;
        }

        /// <summary>
        /// The new state.
        /// </summary>
        public XFillRTXState XFillRTXState { get; }
    }

    /// <summary>
    /// The format of correction data.
    /// </summary>
    public enum CorrectionDataFormat
    {
    }

    /// <summary>
    /// The kind of a correction data source.
    /// </summary>
    public enum CorrectionDataSourceType
    {
        /// <summary>
        /// An NTRIP caster.
        /// </summary>
        Ntrip,

        /// <summary>
        /// An NTRIP caster with a virtual reference station.
        /// </summary>
        NtripWithVirtualStation,

        /// <summary>
        /// A direct IP connection.
        /// </summary>
        DirectIP,

        /// <summary>
        /// A direct IP connection of a base.
        /// </summary>
        DirectIPBase,

        /// <summary>
        /// A radio of a base.
        /// </summary>
        Radio,

        /// <summary>
        /// A radio of a rover.
        /// </summary>
        Cmr,

        /// <summary>
        /// A GSM modem dialling in directly.
        /// </summary>
        GSMDirect,

        /// <summary>
        /// An external GSM modem.
        /// </summary>
        GSMExternal,

        /// <summary>
        /// The receiver's internal GSM modem.
        /// </summary>
        GSMInternal,

        /// <summary>
        /// A Bluetooth connection of a base.
        /// </summary>
        BLUETOOTH_BASE,

        /// <summary>
        /// A Bluetooth connection of a rover.
        /// </summary>
        BLUETOOTH_ROVER,

        /// <summary>
        /// Correction data handed in from outside.
        /// </summary>
        ExternalCorrectionData,

        /// <summary>
        /// The SBAS satellites.
        /// </summary>
        SBAS,

        /// <summary>
        /// The licensed VRS augmentation service.
        /// </summary>
        CMR_LICENSED_VRS_AUGMENTATION_SERVICE,

        /// <summary>
        /// The Brimeto cloud PPP service.
        /// </summary>
        BrimetoCloudPPPService,

        /// <summary>
        /// The Brimeto Hub services.
        /// </summary>
        BrimetoOneCloudService
    }

    /// <summary>
    /// The status of a connection to a caster.
    /// </summary>
    public enum GPRSNtripStartStatus
    {
    }

    /// <summary>
    /// The dial-in status of a GSM modem.
    /// </summary>
    public enum GSMModemDialStatus
    {
    }

    /// <summary>
    /// The kind of link that corrections come over.
    /// </summary>
    public enum LinkParameterType
    {
        /// <summary>
        /// The controller's rugged radio.
        /// </summary>
        EmmLinkRuggedRadio,

        /// <summary>
        /// The SBAS satellites.
        /// </summary>
        SBASSatelliteSettings
    }

    /// <summary>
    /// A reference frame.
    /// </summary>
    public enum ReferenceFrame
    {
        /// <summary>
        /// The frame is chosen automatically.
        /// </summary>
        AUTO,

        /// <summary>
        /// The ITRF1988 frame.
        /// </summary>
        ITRF1988,

        /// <summary>
        /// The ITRF1989 frame.
        /// </summary>
        ITRF1989,

        /// <summary>
        /// The ITRF1990 frame.
        /// </summary>
        ITRF1990,

        /// <summary>
        /// The ITRF1991 frame.
        /// </summary>
        ITRF1991,

        /// <summary>
        /// The ITRF1992 frame.
        /// </summary>
        ITRF1992,

        /// <summary>
        /// The ITRF1993 frame.
        /// </summary>
        ITRF1993,

        /// <summary>
        /// The ITRF1994 frame.
        /// </summary>
        ITRF1994,

        /// <summary>
        /// The ITRF1996 frame.
        /// </summary>
        ITRF1996,

        /// <summary>
        /// The ITRF1997 frame.
        /// </summary>
        ITRF1997,

        /// <summary>
        /// The ITRF2000 frame.
        /// </summary>
        ITRF2000,

        /// <summary>
        /// The ITRF2005 frame.
        /// </summary>
        ITRF2005,

        /// <summary>
        /// The ITRF2008 frame.
        /// </summary>
        ITRF2008,

        /// <summary>
        /// The NAD83 frame.
        /// </summary>
        NAD83,

        /// <summary>
        /// The NAD83-CSRS frame.
        /// </summary>
        NAD83_CSRS,

        /// <summary>
        /// The NAD83-CORS96 frame.
        /// </summary>
        NAD83_CORS96,

        /// <summary>
        /// The ETRS89 frame.
        /// </summary>
        ETRS89,

        /// <summary>
        /// The ETRF2000-R05 frame.
        /// </summary>
        ETRF2000_R05,

        /// <summary>
        /// The GDA94 frame.
        /// </summary>
        GDA94,

        /// <summary>
        /// The SIRGAS2000 frame.
        /// </summary>
        SIRGAS2000,

        /// <summary>
        /// The SIRGAS95 frame.
        /// </summary>
        SIRGAS95,

        /// <summary>
        /// The SIRGAS-CON frame.
        /// </summary>
        SIRGAS_CON,

        /// <summary>
        /// The NAD83-2011 frame.
        /// </summary>
        NAD83_2011,

        /// <summary>
        /// The NAD83-MA11 frame.
        /// </summary>
        NAD83_MA11,

        /// <summary>
        /// The NAD83-PA11 frame.
        /// </summary>
        NAD83_PA11,

        /// <summary>
        /// The RGF93v2 frame.
        /// </summary>
        RGF93v2,

        /// <summary>
        /// The CGCS2000 frame.
        /// </summary>
        CGCS2000,

        /// <summary>
        /// The NZGD2000 frame.
        /// </summary>
        NZGD2000,

        /// <summary>
        /// The JGD2000 frame.
        /// </summary>
        JGD2000,

        /// <summary>
        /// The POSGAR07 frame.
        /// </summary>
        POSGAR07,

        /// <summary>
        /// The RGAF09 frame.
        /// </summary>
        RGAF09,

        /// <summary>
        /// The RGFG95 frame.
        /// </summary>
        RGFG95,

        /// <summary>
        /// The RGNC91-93 frame.
        /// </summary>
        RGNC91_93,

        /// <summary>
        /// The RGR92 frame.
        /// </summary>
        RGR92,

        /// <summary>
        /// The RGTAAF07 frame.
        /// </summary>
        RGTAAF07,

        /// <summary>
        /// The MAGNA-SIRGAS frame.
        /// </summary>
        MAGNA_SIRGAS,

        /// <summary>
        /// The EST97 frame.
        /// </summary>
        EST97,

        /// <summary>
        /// The ITRF2014 frame.
        /// </summary>
        ITRF2014,

        /// <summary>
        /// The GDA2020 frame.
        /// </summary>
        GDA2020,

        /// <summary>
        /// The NAD83-CSRS-1997 frame.
        /// </summary>
        NAD83_CSRS_1997,

        /// <summary>
        /// The NAD83-CSRS-2002 frame.
        /// </summary>
        NAD83_CSRS_2002,

        /// <summary>
        /// The NAD83-CSRS-2010 frame.
        /// </summary>
        NAD83_CSRS_2010
    }

    /// <summary>
    /// The epoch a reference frame is used at.
    /// </summary>
    public enum ReferenceFrameEpoch
    {
        /// <summary>
        /// The epoch 2000.0.
        /// </summary>
        J2000,

        /// <summary>
        /// The epoch the user gives.
        /// </summary>
        User
    }

    /// <summary>
    /// The kind of an RTK feature.
    /// </summary>
    public enum RtkFeatureType
    {
        /// <summary>
        /// SBAS.
        /// </summary>
        SBAS,

        /// <summary>
        /// xFill.
        /// </summary>
        XFill
    }

    /// <summary>
    /// The state of an RTK survey.
    /// </summary>
    public enum SurveyState
    {
        /// <summary>
        /// No survey is running.
        /// </summary>
        NotSurveying
    }

    /// <summary>
    /// A tectonic plate.
    /// </summary>
    public enum TectonicPlate
    {
        /// <summary>
        /// No tectonic plate.
        /// </summary>
        None
    }

    /// <summary>
    /// The state of xFill.
    /// </summary>
    public enum XFillState
    {
    }

    /// <summary>
    /// The state of xFill RTX.
    /// </summary>
    public enum XFillRTXState
    {
    }
}
