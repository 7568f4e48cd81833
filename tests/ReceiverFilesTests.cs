/*
 * Checks the receiver-files base: each Begin/End pair must run its override, and progress the
 * driver reports while importing or deleting must reach the event subscribers. The stub logs every
 * call into Calls and reports a fixed progress value from ImportFile and DeleteAllFiles. After all
 * pairs have run, both lists can be compared in order.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Files;
using Brimeto.Ssi.Interfaces.Gnss.ReceiverFiles;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Gnss.Tests
{
    public class ReceiverFilesTests
    {
        private class Files : SsiReceiverFilesBase
        {
            public readonly List<object> Calls = new List<object>();
            public ReceiverFileListContainer List;

            public override void ImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath)
            {
                Calls.Add(("ImportFile", srcFileInfo, destFolderPath));
                // Reports 40 from inside the import, so the test can see progress raised during a
                // Begin/End call reach FileImportProgress.
                OnFileImportProgress(40);
            }

            public override void CancelImport() => Calls.Add("CancelImport");
            public override void DeleteFile(IReceiverFileInfo receiverFileInfo) => Calls.Add(("DeleteFile", receiverFileInfo));
            public override ReceiverFileListContainer ReadFileList() => List;

            public override void DeleteAllFiles()
            {
                Calls.Add("DeleteAllFiles");
                // 70 differs from the import value, so the two events cannot be confused in the
                // progress list.
                OnDeleteFilesProgress(70);
            }

            public override void CancelDeleteAllFiles() => Calls.Add("CancelDeleteAllFiles");
        }

        [Fact]
        public void BeginEndCalls_RunTheDriver_AndProgressReachesSubscribers()
        {
            var files = new Files { List = new ReceiverFileListContainer() };
            IReceiverFileInfo file = new ReceiverFileInfo("a.T02", 0L, 1);
            var progress = new List<object>();
            files.FileImportProgress += (s, e) => progress.Add(("import", e.Progress));
            files.DeleteFilesProgress += (s, e) => progress.Add(("delete", e.Progress));

            files.EndImportFile(files.BeginImportFile(file, "/dest", null, null));
            files.EndCancelImport(files.BeginCancelImport(null, null));
            files.EndDeleteFile(files.BeginDeleteFile(file, null, null));
            Assert.Same(files.List, files.EndReadFileList(files.BeginReadFileList(null, null)));
            files.EndDeleteAllFiles(files.BeginDeleteAllFiles(null, null));
            files.EndCancelDeleteAllFiles(files.BeginCancelDeleteAllFiles(null, null));

            Assert.Equal(new object[] { ("ImportFile", file, "/dest"), "CancelImport", ("DeleteFile", file), "DeleteAllFiles", "CancelDeleteAllFiles" }, files.Calls);
            Assert.Equal(new object[] { ("import", 40), ("delete", 70) }, progress);
        }

        [Fact]
        public void ReceiverFileInfo_FromSecondsSince1970_GivesTheDate()
        {
            // DateTime equality compares ticks only, so the expected value with unspecified Kind
            // matches whatever Kind Created carries.
            Assert.Equal(new DateTime(2023, 11, 14, 22, 13, 20), new ReceiverFileInfo("a.T02", 1700000000L, 1).Created);
        }
    }
}
