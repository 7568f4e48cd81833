namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A value which specifies the type of correction user that a 
    /// particular <see cref="ILinkParameterExternalCorrectionUser"/> instance represents, if any.
    /// Since receiver supports only one user type link and connection at a time no further enumerations are needed.
    /// </summary>
    public enum CorrectionUserType
    {
        /// <summary>
        /// The correction user is not active, i.e. the associated port is configured
        /// for data to be sent out.
        /// </summary>
        InActive = 0,

        /// <summary>
        /// The correction user is active, and is currently configured to provide
        /// data to NtRip casters.
        /// </summary>
        NTRIP = 1,

        /// <summary>
        /// The correction user is active, and is currently configured for a direct IP
        /// connection with another base or rover.
        /// </summary>
        DirectIP = 2,

        /// <summary>
        /// The correction user is active, but the mode is not known or is not currently
        /// specified.
        /// </summary>
        Unknown = 3,
    }
}
