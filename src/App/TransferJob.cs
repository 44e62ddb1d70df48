/*
 * Holds the source path, destination path and status text of one transfer, the object passed to
 * GridDownloadTask's job handlers.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Windows.Forms;

namespace App
{
    internal sealed class TransferJob
    {
        private string sourcePath;

        private string destinationPath;

        private string statusText;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        public TransferJob(string source, string destination, string jobStatus)
        {
            // The constructor assigns through the properties rather than the fields, so each
            // setter runs for the initial values; none of them rejects null or empty strings.
            sourceFilePath = source;
            destinationFilePath = destination;
            status = jobStatus;
        }

        /// <summary>
        /// Each lower-case public property reads and writes one private field directly, with no
        /// validation or change notification.
        /// </summary>
        public string sourceFilePath
        {
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            get
            {
                return sourcePath;
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            set
            {
                sourcePath = value;
            }
        }

        public string destinationFilePath
        {
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            get
            {
                return destinationPath;
            }
            [DebuggerNonUserCode]
            [DebuggerStepThrough]
            set
            {
                destinationPath = value;
            }
        }

        public string status
        {
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            get
            {
                return statusText;
            }
            [DebuggerStepThrough]
            [DebuggerNonUserCode]
            set
            {
                statusText = value;
            }
        }
    }
}
