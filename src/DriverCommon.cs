using System;

namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    /// An application licence (version 2) that can sync geodata files.
    /// </summary>
    public interface IApplicationLicenseV2
    {
        /// <summary>
        /// Syncs the named geodata file and gives its local path, or an empty path when the file
        /// could not be synced.
        /// </summary>
        Func<string, string> SyncGeoidFile { get; }
    }
}
