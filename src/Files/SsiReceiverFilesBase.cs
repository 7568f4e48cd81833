using System;
using Brimeto.Ssi.Interfaces.Gnss;
using Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Files
{
  /// <summary>
  ///   Base class for ReceiverFiles.SSI (version 1.0) implementations.
  /// </summary>
  public abstract class SsiReceiverFilesBase : ISsiReceiverFiles
  {
    /// <summary>
    /// Backing delegates for the custom event accessors; null means no subscribers.
    /// </summary>
    private EventHandler<FileImportProgressEventArgs> fileImportProgressHandler;
    private EventHandler<DeleteFilesProgressEventArgs> deleteFilesProgressHandler;

    /// <summary>
    ///   Imports the file to the destination folder.
    /// </summary>
    /// <param name="srcFileInfo">info about the file to import</param>
    /// <param name="destFolderPath">The destination folder path.</param>
    public abstract void ImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath);

    /// <summary>
    ///   Cancels a running file import.
    /// </summary>
    public abstract void CancelImport();

    /// <summary>
    ///   Delete file given.
    /// </summary>
    /// <param name="receiverFileInfo">info about the file to delete</param>
    public abstract void DeleteFile(IReceiverFileInfo receiverFileInfo);

    /// <summary>
    ///   Reads the file list from the receiver
    /// </summary>
    /// <returns></returns>
    public abstract ReceiverFileListContainer ReadFileList();

    /// <summary>
    ///   Deletes all files.
    /// </summary>
    public abstract void DeleteAllFiles();

    /// <summary>
    ///   Cancels the delete all files operation.
    /// </summary>
    public abstract void CancelDeleteAllFiles();

    /// <summary>
    ///   Occurs when a file import progresses.
    /// </summary>
    public virtual event EventHandler<FileImportProgressEventArgs> FileImportProgress
    {
      add
      {
        // Lock-free subscribe: read the current delegate, combine, and publish only if no other
        // thread changed the field meanwhile, otherwise retry with the newer value. A plain
        // assignment here could drop a handler added concurrently.
        EventHandler<FileImportProgressEventArgs> eventHandler = default;
        var fileImportProgress = fileImportProgressHandler;
        EventHandler<FileImportProgressEventArgs> comparand;
        do
        {
          comparand = fileImportProgress;
          eventHandler = (EventHandler<FileImportProgressEventArgs>) Delegate.Combine(comparand, value);
          // CompareExchange returns the value it found; if that differs from comparand another
          // thread won, and the loop repeats using that value.
          fileImportProgress = System.Threading.Interlocked.CompareExchange(ref fileImportProgressHandler, eventHandler, comparand);
        } while (fileImportProgress != comparand);
      }
      remove
      {
        // Same compare-and-swap loop as add; Delegate.Remove on a handler that was never added
        // returns the list unchanged, and removing the last handler leaves the field null.
        EventHandler<FileImportProgressEventArgs> eventHandler = default;
        var fileImportProgress = fileImportProgressHandler;
        EventHandler<FileImportProgressEventArgs> comparand;
        do
        {
          comparand = fileImportProgress;
          eventHandler = (EventHandler<FileImportProgressEventArgs>) Delegate.Remove(comparand, value);
          fileImportProgress = System.Threading.Interlocked.CompareExchange(ref fileImportProgressHandler, eventHandler, comparand);
        } while (fileImportProgress != comparand);
      }
    }

    /// <summary>
    ///   Occurs when the delete all files process progresses.
    /// </summary>
    public virtual event EventHandler<DeleteFilesProgressEventArgs> DeleteFilesProgress
    {
      add
      {
        // Same lock-free combine loop as FileImportProgress, kept separate so each event has its
        // own field.
        EventHandler<DeleteFilesProgressEventArgs> eventHandler = default;
        var deleteFilesProgress = deleteFilesProgressHandler;
        EventHandler<DeleteFilesProgressEventArgs> comparand;
        do
        {
          comparand = deleteFilesProgress;
          eventHandler = (EventHandler<DeleteFilesProgressEventArgs>) Delegate.Combine(comparand, value);
          deleteFilesProgress = System.Threading.Interlocked.CompareExchange(ref deleteFilesProgressHandler, eventHandler, comparand);
        } while (deleteFilesProgress != comparand);
      }
      remove
      {
        // Remove mirrors add; unsubscribing the final handler sets the field back to null.
        EventHandler<DeleteFilesProgressEventArgs> eventHandler = default;
        var deleteFilesProgress = deleteFilesProgressHandler;
        EventHandler<DeleteFilesProgressEventArgs> comparand;
        do
        {
          comparand = deleteFilesProgress;
          eventHandler = (EventHandler<DeleteFilesProgressEventArgs>) Delegate.Remove(comparand, value);
          deleteFilesProgress = System.Threading.Interlocked.CompareExchange(ref deleteFilesProgressHandler, eventHandler, comparand);
        } while (deleteFilesProgress != comparand);
      }
    }

    /// <summary>
    ///   Begins the import file.
    /// </summary>
    /// <param name="srcFileInfo">info about the file to import</param>
    /// <param name="destFolderPath">The dest folder path.</param>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath,
      AsyncCallback callback, object state)
    {
      // Runs the abstract ImportFile through AsyncHelper; exceptions from the derived
      // implementation are expected to surface in EndImportFile, so every Begin must be paired
      // with its End.
      return AsyncHelper.BeginMethod<IReceiverFileInfo, string>(ImportFile, srcFileInfo, destFolderPath, callback,
        state);
    }

    /// <summary>
    ///   Begins the import file.
    /// </summary>
    /// <param name="srcFileInfo">info about the file to import</param>
    /// <param name="destFolderPath">The dest folder path.</param>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath,
      AsyncCallback callback)
    {
      // Overloads without state pass null, so callbacks see a null AsyncState.
      return BeginImportFile(srcFileInfo, destFolderPath, callback, null);
    }

    /// <summary>
    ///   Ends the import file.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndImportFile(IAsyncResult asyncResult)
    {
      // Blocks until the import finishes when called before completion.
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Begins the cancel import.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginCancelImport(AsyncCallback callback, object state)
    {
      return AsyncHelper.BeginMethod(CancelImport, callback, state);
    }

    /// <summary>
    ///   Begins the cancel import.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginCancelImport(AsyncCallback callback)
    {
      return BeginCancelImport(callback, null);
    }

    /// <summary>
    ///   Ends the cancel import.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndCancelImport(IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Begins the delete file.
    /// </summary>
    /// <param name="receiverFileInfo">info about the file to delete</param>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback, object state)
    {
      return AsyncHelper.BeginMethod(DeleteFile, receiverFileInfo, callback, state);
    }

    /// <summary>
    ///   Begins the delete file.
    /// </summary>
    /// <param name="receiverFileInfo">info about the file to delete</param>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback)
    {
      return BeginDeleteFile(receiverFileInfo, callback, null);
    }

    /// <summary>
    ///   Ends the delete file.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndDeleteFile(IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Begins the read file list.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginReadFileList(AsyncCallback callback, object state)
    {
      return AsyncHelper.BeginMethod(ReadFileList, callback, state);
    }

    /// <summary>
    ///   Begins the read file list.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginReadFileList(AsyncCallback callback)
    {
      return BeginReadFileList(callback, null);
    }

    /// <summary>
    ///   Ends the read file list.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    /// <returns></returns>
    public virtual ReceiverFileListContainer EndReadFileList(IAsyncResult asyncResult)
    {
      // The list read by the derived ReadFileList is returned here, typed as
      // ReceiverFileListContainer.
      return AsyncHelper.EndMethod<ReceiverFileListContainer>(asyncResult);
    }

    /// <summary>
    ///   Begins the delete all files.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginDeleteAllFiles(AsyncCallback callback, object state)
    {
      // Progress for this operation is reported through DeleteFilesProgress, raised by the derived
      // class via OnDeleteFilesProgress.
      return AsyncHelper.BeginMethod(DeleteAllFiles, callback, state);
    }

    /// <summary>
    ///   Begins the delete all files.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginDeleteAllFiles(AsyncCallback callback)
    {
      return BeginDeleteAllFiles(callback, null);
    }

    /// <summary>
    ///   Ends the delete all files.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndDeleteAllFiles(IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Begins the cancel delete all files.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <param name="state">The state.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback, object state)
    {
      // A cancel is itself started asynchronously, so it can run while the DeleteAllFiles call it
      // targets is still pending.
      return AsyncHelper.BeginMethod(CancelDeleteAllFiles, callback, state);
    }

    /// <summary>
    ///   Begins the cancel delete all files.
    /// </summary>
    /// <param name="callback">The callback.</param>
    /// <returns></returns>
    public virtual IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback)
    {
      return BeginCancelDeleteAllFiles(callback, null);
    }

    /// <summary>
    ///   Ends the cancel delete all files.
    /// </summary>
    /// <param name="asyncResult">The async result.</param>
    public virtual void EndCancelDeleteAllFiles(IAsyncResult asyncResult)
    {
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    ///   Gets the type of the interface.
    /// </summary>
    /// <value>The type of the interface.</value>
    public InterfaceType InterfaceType => InterfaceTypeGnss.ReceiverFiles;

    /// <summary>
    ///   Raises the <see cref="E:FileImportProgress" /> event.
    /// </summary>
    /// <param name="progress">The progress.</param>
    protected void OnFileImportProgress(int progress)
    {
      // The field is copied to a local first so an unsubscribe on another thread between the null
      // check and the call cannot cause a NullReferenceException.
      var eventHandler = fileImportProgressHandler;
      if (eventHandler == null)
        return;
      // Handlers run synchronously on the thread of the derived class calling this; a slow handler
      // delays the import.
      eventHandler(this, new FileImportProgressEventArgs(progress));
    }

    /// <summary>
    ///   Raises the <see cref="E:DeleteFilesProgress" /> event.
    /// </summary>
    /// <param name="progress">The progress.</param>
    protected void OnDeleteFilesProgress(int progress)
    {
      // Local copy for the same race reason as OnFileImportProgress.
      var eventHandler = deleteFilesProgressHandler;
      if (eventHandler == null)
        return;
      eventHandler(this, new DeleteFilesProgressEventArgs(progress));
    }
  }
}
