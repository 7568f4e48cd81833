namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss
{
    internal static class VersionInfo
    {
        internal const string Publisher = "Brimeto Inc.";
        internal const string ProductName = "Brimeto Precision SDK";
        internal const string LegalCopyright = "Copyright (c) 2024, Brimeto Inc.";
        
        internal const string InformationalVersion = "2025.1.28484.68";
        /// <summary>
        /// Reuses InformationalVersion, so changing that one constant updates both version values.
        /// </summary>
        internal const string FileVersion = InformationalVersion;
    }
}
