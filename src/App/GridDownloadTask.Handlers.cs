using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    internal sealed partial class GridDownloadTask
    {
        private static bool IsUrl(string path)
        {
            return Uri.TryCreate(path, UriKind.Absolute, out Uri uri) && !uri.IsFile;
        }

        private sealed class UpdateStatusCall
        {
            internal static readonly UpdateStatusCall Instance = new UpdateStatusCall();

            // Writes "<status> <file name>" into the row's status cell (its last cell), on the grid's thread.
            internal void Invoke(GridDownloadTask task, string status, string destinationFilePath)
            {
                task.statusMessage = status + " " + Path.GetFileName(destinationFilePath);
                string text = task.statusMessage;
                MethodInvoker write = () =>
                {
                    DataGridViewRow row = task.grid.Rows[task.rowIndex];
                    row.Cells[row.Cells.Count - 1].Value = text;
                };
                if (task.grid.InvokeRequired)
                {
                    task.grid.BeginInvoke(write);
                }
                else
                {
                    write();
                }
            }
        }

        private sealed class StartCall
        {
            internal static readonly StartCall Instance = new StartCall();

            internal void Invoke(GridDownloadTask task)
            {
                if (IsUrl(task.workingDirectory))
                {
                    task.HandleJobQueued(new TransferJob(new Uri(new Uri(task.workingDirectory), task.searchPattern).ToString(),
                        Path.Combine(task.destinationDirectory, task.searchPattern), "Queued"));
                    return;
                }
                foreach (string file in Directory.GetFiles(task.workingDirectory, task.searchPattern))
                {
                    task.HandleJobQueued(new TransferJob(file, Path.Combine(task.destinationDirectory, Path.GetFileName(file)), "Queued"));
                }
            }
        }

        private sealed class HandleJobQueuedCall
        {
            internal static readonly HandleJobQueuedCall Instance = new HandleJobQueuedCall();

            internal void Invoke(GridDownloadTask task, TransferJob job)
            {
                task.UpdateStatus(job.status, job.destinationFilePath);
                ThreadPool.QueueUserWorkItem(state => task.ProcessJob(job));
            }
        }

        private sealed class ProcessJobCall
        {
            internal static readonly ProcessJobCall Instance = new ProcessJobCall();

            // Runs on a pool thread: downloads a URL source, or copies a file while WaitForCopy watches the target grow.
            internal void Invoke(GridDownloadTask task, TransferJob job)
            {
                Directory.CreateDirectory(task.destinationDirectory);
                if (IsUrl(job.sourceFilePath))
                {
                    WebClient client = new WebClient();
                    client.DownloadProgressChanged += task.OnDownloadProgressChanged;
                    client.DownloadFileCompleted += task.OnDownloadCompleted;
                    job.status = "Downloading";
                    task.UpdateStatus(job.status, job.destinationFilePath);
                    client.DownloadFileAsync(new Uri(job.sourceFilePath), job.destinationFilePath, job);
                    return;
                }
                FileInfo source = new FileInfo(job.sourceFilePath);
                FileInfo target = new FileInfo(job.destinationFilePath);
                string error = null;
                File.Delete(target.FullName);
                Thread copier = new Thread(() =>
                {
                    try
                    {
                        File.Copy(source.FullName, target.FullName, true);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        error = ex.Message;
                    }
                });
                copier.IsBackground = true;
                copier.Start();
                JobState state = task.WaitForCopy(target, source, null, source.Length, TimeSpan.FromSeconds(10).Ticks);
                copier.Join(state == JobState.Succeeded ? Timeout.Infinite : 0);
                job.status = error == null ? state.ToString() : JobState.Failed + ": " + error;
                task.HandleJobRemoved(job);
            }
        }

        private sealed class WaitForCopyCall
        {
            internal static readonly WaitForCopyCall Instance = new WaitForCopyCall();

            // Succeeded once the target has the expected size; Failed when it stops growing for expectedTicks.
            internal JobState Invoke(GridDownloadTask task, FileInfo targetFile, FileInfo sourceFile, object previousFile, long expectedSize, long expectedTicks)
            {
                long lastGrowth = DateTime.Now.Ticks;
                while (DateTime.Now.Ticks - lastGrowth < expectedTicks)
                {
                    targetFile.Refresh();
                    if (targetFile.Exists && targetFile.Length == expectedSize)
                    {
                        return JobState.Succeeded;
                    }
                    if (targetFile.Exists && !Equals(previousFile, targetFile.Length))
                    {
                        previousFile = targetFile.Length;
                        lastGrowth = DateTime.Now.Ticks;
                        task.UpdateStatus("Copying " + sourceFile.Name + " " + targetFile.Length * 100 / Math.Max(1, expectedSize) + "%", targetFile.FullName);
                    }
                    Thread.Sleep(50);
                }
                return JobState.Failed;
            }
        }

        private sealed class DownloadProgressChangedCall
        {
            internal static readonly DownloadProgressChangedCall Instance = new DownloadProgressChangedCall();

            internal void Invoke(GridDownloadTask task, object sender, DownloadProgressChangedEventArgs e)
            {
                TransferJob job = (TransferJob)e.UserState;
                lock (job) // progress may arrive after completion: it does not overwrite the final status
                {
                    if (job.status == "Downloading")
                    {
                        task.UpdateStatus("Downloading " + e.ProgressPercentage + "%", job.destinationFilePath);
                    }
                }
            }
        }

        private sealed class DownloadCompletedCall
        {
            internal static readonly DownloadCompletedCall Instance = new DownloadCompletedCall();

            internal void Invoke(GridDownloadTask task, object sender, AsyncCompletedEventArgs e)
            {
                TransferJob job = (TransferJob)e.UserState;
                lock (job)
                {
                    job.status = e.Error != null ? JobState.Failed + ": " + e.Error.Message : (e.Cancelled ? JobState.Failed : JobState.Succeeded).ToString();
                }
                ((WebClient)sender).Dispose();
                task.HandleJobRemoved(job);
            }
        }

        private sealed class HandleJobRemovedCall
        {
            internal static readonly HandleJobRemovedCall Instance = new HandleJobRemovedCall();

            internal void Invoke(GridDownloadTask task, TransferJob job)
            {
                task.UpdateStatus(job.status, job.destinationFilePath);
            }
        }
    }
}
