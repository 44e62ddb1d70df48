/*
 * Tracks transfer work for one grid row on a GridForm: it keeps the row, its index, source and
 * destination folders, a file pattern and a name, and sets the row's text colour. Starting, status
 * updates, job queueing and removal, copy waiting and download progress and completion callbacks
 * are each forwarded to a shared handler instance together with this object. The work of those
 * operations therefore happens in the handlers, while this class holds the state they are given.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.ServiceProcess;
using System.Windows.Forms;

namespace App
{
    internal sealed partial class GridDownloadTask
    {
        private string statusMessage;

        private DataGridView grid;

        private DataGridViewRow row;

        private int rowIndex;

        private GridForm form;

        private string workingDirectory;

        private string destinationDirectory;

        private string searchPattern;

        private string taskName;

        private bool isReversed;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        public GridDownloadTask(GridForm ownerForm, DataGridView targetGrid, DataGridViewRow targetRow, int targetRowIndex, string name, string workingPath, string destinationPath, string pattern)
        {
            form = ownerForm;
            grid = targetGrid;
            row = targetRow;
            rowIndex = targetRowIndex;
            // Starts as an empty string rather than null.
            statusMessage = "";
            workingDirectory = workingPath;
            destinationDirectory = destinationPath;
            searchPattern = pattern;
            taskName = name;
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public void UpdateStatus(string status, string destinationFilePath)
        {
            // Delegates to a single shared handler instance, passing this task first, then the
            // status and the destination path.
            UpdateStatusCall.Instance.Invoke(this, status, destinationFilePath);
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        public void Start()
        {
            StartCall.Instance.Invoke(this);
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        public void SetEnabled(bool enabled)
        {
            // Looks the row up again by the stored rowIndex instead of using the row field, so an
            // index past the grid's current row count throws. True paints the row's text red,
            // false paints it black.
            if (enabled)
            {
                grid.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Red;
            }
            else
            {
                grid.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private void HandleJobQueued(TransferJob job)
        {
            HandleJobQueuedCall.Instance.Invoke(this, job);
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void ProcessJob(TransferJob job)
        {
            ProcessJobCall.Instance.Invoke(this, job);
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private JobState WaitForCopy(FileInfo targetFile, FileInfo sourceFile, object previousFile, long expectedSize, long expectedTicks)
        {
            // Forwards both files, the earlier file object and the expected size and tick values
            // to the handler, which decides the JobState returned.
            return WaitForCopyCall.Instance.Invoke(this, targetFile, sourceFile, previousFile, expectedSize, expectedTicks);
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The sender and event arguments reach the handler unchanged, preceded by this task.
            DownloadProgressChangedCall.Instance.Invoke(this, sender, e);
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            DownloadCompletedCall.Instance.Invoke(this, sender, e);
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        public string GetStatusText()
        {
            // Returns the name given to the constructor rather than statusMessage.
            return taskName;
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private void HandleJobRemoved(TransferJob job)
        {
            // Removal is forwarded the same way as queueing, with this task and the job.
            HandleJobRemovedCall.Instance.Invoke(this, job);
        }
    }
}
