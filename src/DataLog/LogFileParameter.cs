using Brimeto.Ssi.Interfaces.Gnss.DataLog;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Parameter for <see cref="RequestType.LogFile"/> request
    /// </summary>
    public class LogFileParameter : ILogFileParameter
    {
        /// <summary>
        /// Both strings default to null and are stored without any check of path, extension or
        /// characters.
        /// </summary>
        private string _filePath;
        private string _fileName;

        public LogParameterType LogParameterType => LogParameterType.LogFile;
        /// <summary>
        /// get/set Path of the file containing session settings (extension .xml)
        /// </summary>
        public virtual string FilePath
        {
            get => _filePath;
            set => _filePath = value;
        }

        /// <summary>
        /// get/set The base used to generate automatic file names for the file being created. This file name is saved on the receiver.
        /// </summary>
        public virtual string FileName
        {
            get => _fileName;
            set => _fileName = value;
        }
    }
}
