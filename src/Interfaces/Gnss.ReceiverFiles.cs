using System;

namespace Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// Imports, lists and deletes the files on the receiver.
    /// </summary>
    public interface ISsiReceiverFiles
    {
    }

    /// <summary>
    /// A file on the receiver.
    /// </summary>
    public interface IReceiverFileInfo
    {
    }

    /// <summary>
    /// The files on the receiver.
    /// </summary>
    public class ReceiverFileListContainer
    {
    }

    /// <summary>
    /// Raised while files are deleted.
    /// </summary>
    public class DeleteFilesProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="progress">The progress of the deletion.</param>
        public DeleteFilesProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// The progress of the deletion.
        /// </summary>
        public int Progress { get; }
    }

    /// <summary>
    /// Raised while a file is imported.
    /// </summary>
    public class FileImportProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="progress">The progress of the import.</param>
        public FileImportProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// The progress of the import.
        /// </summary>
        public int Progress { get; }
    }
}
