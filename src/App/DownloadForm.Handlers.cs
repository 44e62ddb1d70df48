using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

using Shell32;

namespace App
{
	public delegate void LoadStartedHandler();

	public sealed partial class DownloadForm
	{
		private void disposeBase(bool disposing)
		{
			base.Dispose(disposing);
		}

		private sealed class ComponentInitializer
		{
			internal static readonly ComponentInitializer Instance = new ComponentInitializer();

			internal void Invoke(DownloadForm form)
			{
				form.components = new Container();
				form.progressBarrr = new ProgressBar();
				form.richText = new RichTextBox();
				form.SuspendLayout();
				form.progressBarrr.Dock = DockStyle.Bottom;
				form.progressBarrr.Height = 23;
				form.richText.Dock = DockStyle.Fill;
				form.richText.ReadOnly = true;
				form.richText.BackColor = SystemColors.Window;
				form.ClientSize = new Size(520, 320);
				form.Controls.Add(form.richText);
				form.Controls.Add(form.progressBarrr);
				form.StartPosition = FormStartPosition.CenterParent;
				form.Text = "BatchPatch update";
				form.FormClosing += form.closingEvent;
				form.ResumeLayout(false);
				form.CreateHandle(); // the version check started by the constructor reports back through it
			}
		}

		private sealed class LoadVersionInfoHandler
		{
			internal static readonly LoadVersionInfoHandler Instance = new LoadVersionInfoHandler();

			internal void Invoke(DownloadForm form)
			{
				string server = form.mainForm.updateServerUrl;
				if (string.IsNullOrEmpty(server))
				{
					form.appendLog("No update server is set: the latest version is not checked.");
					return;
				}
				DateTime started = DateTime.Now;
				form.reportStart("Reading the latest version's information from " + server, started);
				foreach (DictionaryEntry entry in UpdateCheck.Read(server))
				{
					form.schema[entry.Key] = entry.Value;
				}
				form.reportDuration("Version information read", started);
			}
		}

		private sealed class LoadVersionInfoCompletedHandler
		{
			internal static readonly LoadVersionInfoCompletedHandler Instance = new LoadVersionInfoCompletedHandler();

			internal void Invoke(DownloadForm form, IAsyncResult result)
			{
				try
				{
					((LoadStartedHandler)((AsyncResult)result).AsyncDelegate).EndInvoke(result);
				}
				catch (Exception ex)
				{
					form.appendLog("The update server could not be read: " + ex.Message);
					return;
				}
				if (!form.IsDisposed)
				{
					form.BeginInvoke(new MethodInvoker(() =>
					{
						form.displayVersionInfo();
						form.downloadLatestVersionIfOk();
					}));
				}
			}
		}

		private sealed class DisplayVersionInfoHandler
		{
			internal static readonly DisplayVersionInfoHandler Default = new DisplayVersionInfoHandler();

			internal void Invoke(DownloadForm form)
			{
				if (form.schema["Version"] == null)
				{
					return;
				}
				form.appendLog("Latest version: " + form.schema["Version"] + ", released " + form.schema["Date"]);
				form.appendLog("Installed version: " + typeof(DownloadForm).Assembly.GetName().Version);
				if (form.schema["Notes"] != null)
				{
					form.appendLog(form.schema["Notes"].ToString());
				}
			}
		}

		private sealed class DownloadLatestVersionHandler
		{
			internal static readonly DownloadLatestVersionHandler Instance = new DownloadLatestVersionHandler();

			internal void Invoke(DownloadForm form)
			{
				string archive = form.schema["Archive"] as string;
				if (archive == null)
				{
					return;
				}
				if (!form.downloadingFullRelease && !UpdateCheck.IsNewer(form.schema))
				{
					form.appendLog("BatchPatch is up to date.");
					return;
				}
				if (MessageDialogs.Show(form, "Version " + form.schema["Version"] + " is available. Download it and unpack it into "
					+ form.workingPath + "?", "BatchPatch update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					form.appendLog("The download was declined.");
					return;
				}
				Directory.CreateDirectory(form.workingPath);
				form.webClient = new WebClient();
				form.webClient.DownloadProgressChanged += form.downloadProgressChanged;
				form.webClient.DownloadFileCompleted += form.downloadFileCompleted;
				DateTime started = DateTime.Now;
				form.reportStart("Downloading " + archive, started);
				form.webClient.DownloadFileAsync(new Uri(new Uri(form.mainForm.updateServerUrl), archive),
					Path.Combine(form.workingPath, archive), started);
			}
		}

		private sealed class DownloadProgressChangedHandler
		{
			internal static readonly DownloadProgressChangedHandler Instance = new DownloadProgressChangedHandler();

			internal void Invoke(DownloadForm form, object sender, DownloadProgressChangedEventArgs e)
			{
				form.setProgress(e.ProgressPercentage);
				form.setRowProgress(e.ProgressPercentage);
			}
		}

		private sealed class DownloadFileCompletedHandler
		{
			internal static readonly DownloadFileCompletedHandler Instance = new DownloadFileCompletedHandler();

			internal void Invoke(DownloadForm form, object sender, AsyncCompletedEventArgs e)
			{
				DateTime started = (DateTime)e.UserState;
				string archive = Path.Combine(form.workingPath, (string)form.schema["Archive"]);
				if (e.Cancelled)
				{
					form.appendLog("The download was cancelled.");
				}
				else if (e.Error != null)
				{
					form.appendLog("The download failed: " + e.Error.Message);
				}
				else
				{
					form.reportDuration("Downloaded " + archive, started);
					if (form.transientStoreMove(form.workingPath, Path.ChangeExtension(archive, ".tmp"), archive))
					{
						form.reportDuration("Version " + form.schema["Version"] + " unpacked into " + form.workingPath, started);
					}
				}
				form.cleanPatchLibrariesLocations(new List<string> { form.workingPath });
			}
		}

		private sealed class SetProgressHandler
		{
			internal static readonly SetProgressHandler Instance = new SetProgressHandler();

			internal void Invoke(DownloadForm form, int percentage)
			{
				form.progressBarrr.Value = Math.Max(form.progressBarrr.Minimum, Math.Min(form.progressBarrr.Maximum, percentage));
			}
		}

		private sealed class SetRowProgressHandler
		{
			internal static readonly SetRowProgressHandler Instance = new SetRowProgressHandler();

			internal void Invoke(DownloadForm form, int percentage)
			{
				if (form.myActiveRow == null)
				{
					return;
				}
				form.myActiveRow.Cells[form.myActiveRow.Cells.Count - 1].Value = "Downloading update: " + percentage + "%";
				form.updateProgressForRow();
			}
		}

		private sealed class UpdateProgressForRowHandler
		{
			internal static readonly UpdateProgressForRowHandler Instance = new UpdateProgressForRowHandler();

			internal void Invoke(DownloadForm form)
			{
				if (form.myContentBox != null && form.myActiveRow.Index >= 0)
				{
					form.myContentBox.InvalidateRow(form.myActiveRow.Index);
				}
			}
		}

		private sealed class ReportStartHandler
		{
			internal static readonly ReportStartHandler Instance = new ReportStartHandler();

			internal void Invoke(DownloadForm form, string message, DateTime started)
			{
				form.appendLog(form.verboseOutput ? started.ToString("HH:mm:ss") + "  " + message : message);
			}
		}

		private sealed class ReportDurationHandler
		{
			internal static readonly ReportDurationHandler Instance = new ReportDurationHandler();

			internal void Invoke(DownloadForm form, string message, DateTime started)
			{
				form.appendLog(form.verboseOutput ? message + " in " + (DateTime.Now - started).TotalSeconds.ToString("0.00") + " s" : message);
			}
		}

		private sealed class AppendLogHandler
		{
			internal static readonly AppendLogHandler Instance = new AppendLogHandler();

			internal void Invoke(DownloadForm form, string text)
			{
				if (form.IsDisposed)
				{
					return;
				}
				if (form.InvokeRequired)
				{
					form.BeginInvoke(new Action<string>(form.appendLog), text);
					return;
				}
				form.richText.AppendText(text + Environment.NewLine);
			}
		}

		private sealed class CancelDownloadIfUserOkHandler
		{
			internal static readonly CancelDownloadIfUserOkHandler Default = new CancelDownloadIfUserOkHandler();

			internal bool Invoke(DownloadForm form, string titleOfConfirmMsg, string msgToPrompt)
			{
				if (form.webClient == null || !form.webClient.IsBusy)
				{
					return true;
				}
				if (MessageDialogs.Show(form, msgToPrompt, titleOfConfirmMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return false;
				}
				form.CancelDownload();
				return true;
			}
		}

		private sealed class CancelDownloadHandler
		{
			internal static readonly CancelDownloadHandler Instance = new CancelDownloadHandler();

			internal void Invoke(DownloadForm form)
			{
				form.appendLog("Cancelling the download...");
				form.webClient.CancelAsync();
			}
		}

		private sealed class ClosingEventHandler
		{
			internal static readonly ClosingEventHandler Instance = new ClosingEventHandler();

			internal void Invoke(DownloadForm form, object sender, FormClosingEventArgs e)
			{
				e.Cancel = !form.CancelDownloadIfUserOk("Cancel the download",
					"The latest version is still downloading. Cancel the download and close?");
			}
		}

		private sealed class DisposeHandler
		{
			internal static readonly DisposeHandler Instance = new DisposeHandler();

			internal void Invoke(DownloadForm form, bool disposing)
			{
				if (disposing)
				{
					form.components?.Dispose();
					form.webClient?.Dispose();
				}
				form.disposeBase(disposing);
			}
		}

		private sealed class TransientStoreMoveHandler
		{
			internal static readonly TransientStoreMoveHandler Instance = new TransientStoreMoveHandler();

			// Unpacks the archive into the transient store through the shell, then moves what it holds into the release folder.
			internal bool Invoke(DownloadForm form, string releaseFolder, string releaseLibTransientPath, string updateTransZipLocation)
			{
				try
				{
					Directory.CreateDirectory(releaseLibTransientPath);
					Folder target = locateShellFolder(releaseLibTransientPath);
					target.CopyHere(locateShellFolder(updateTransZipLocation).Items(), 4 | 16); // no progress dialog, yes to all
					foreach (string file in Directory.GetFiles(releaseLibTransientPath, "*", SearchOption.AllDirectories))
					{
						string destination = Path.Combine(releaseFolder, file.Substring(releaseLibTransientPath.Length + 1));
						Directory.CreateDirectory(Path.GetDirectoryName(destination));
						File.Delete(destination);
						File.Move(file, destination);
						if (form.verboseOutput)
						{
							form.appendLog("  " + destination);
						}
					}
					return true;
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidDataException)
				{
					form.appendLog("The release could not be unpacked: " + ex.Message);
					return false;
				}
			}
		}

		private sealed class LocateShellFolderHandler
		{
			internal static readonly LocateShellFolderHandler Instance = new LocateShellFolderHandler();

			internal Folder Invoke(object theFolder)
			{
				try
				{
					Type shell = Type.GetTypeFromProgID("Shell.Application");
					if (shell != null)
					{
						return (Folder)shell.InvokeMember("NameSpace", BindingFlags.InvokeMethod, null,
							Activator.CreateInstance(shell), new[] { theFolder });
					}
				}
				catch (NotImplementedException)
				{
					// no COM activation here (Mono)
				}
				return new Stubs.ShellFolder(Convert.ToString(theFolder));
			}
		}

		private sealed class IsTransientFileHandler
		{
			internal static readonly IsTransientFileHandler Instance = new IsTransientFileHandler();

			internal bool Invoke(FileInfo file)
			{
				return string.Equals(file.Extension, ".zip", StringComparison.OrdinalIgnoreCase)
					|| string.Equals(file.Extension, ".tmp", StringComparison.OrdinalIgnoreCase);
			}
		}

		private sealed class ClearShellTransientFilesHandler
		{
			internal static readonly ClearShellTransientFilesHandler Instance = new ClearShellTransientFilesHandler();

			internal List<string> Invoke(DownloadForm form, string tempFolderExtended)
			{
				if (!Directory.Exists(tempFolderExtended))
				{
					return new List<string>();
				}
				List<string> removed = form.deleteTransientFilesListing(
					Directory.GetFiles(tempFolderExtended, "*", SearchOption.AllDirectories).ToList());
				form.deleteEmptyFoldersRecursively(tempFolderExtended);
				return removed;
			}
		}

		private sealed class ClearShellTransientFilesInfoHandler
		{
			internal static readonly ClearShellTransientFilesInfoHandler Instance = new ClearShellTransientFilesInfoHandler();

			internal void Invoke(DownloadForm form, string releaseLibTransientPath)
			{
				List<string> removed = form.clearShellTransientFiles(releaseLibTransientPath);
				if (form.verboseOutput && removed.Count > 0)
				{
					form.appendLog("Removed " + removed.Count + " transient files from " + releaseLibTransientPath);
				}
			}
		}

		private sealed class DeleteEmptyFoldersHandler
		{
			internal static readonly DeleteEmptyFoldersHandler Instance = new DeleteEmptyFoldersHandler();

			internal void Invoke(DownloadForm form, string tempRelLibrary)
			{
				foreach (string folder in Directory.GetDirectories(tempRelLibrary))
				{
					form.deleteEmptyFoldersRecursively(folder);
				}
				if (!Directory.EnumerateFileSystemEntries(tempRelLibrary).Any())
				{
					Directory.Delete(tempRelLibrary);
				}
			}
		}

		private sealed class DeleteTransientFilesHandler
		{
			internal static readonly DeleteTransientFilesHandler Instance = new DeleteTransientFilesHandler();

			internal List<string> Invoke(DownloadForm form, List<string> transientFiles)
			{
				List<string> removed = new List<string>();
				foreach (string file in transientFiles)
				{
					try
					{
						File.Delete(file);
						removed.Add(file);
					}
					catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
					{
						form.appendLog("Could not remove " + file + ": " + ex.Message);
					}
				}
				return removed;
			}
		}

		private sealed class CleanUpdateItemsHandler
		{
			internal static readonly CleanUpdateItemsHandler Instance = new CleanUpdateItemsHandler();

			internal void Invoke(DownloadForm form, string updatePath)
			{
				foreach (string folder in Directory.GetDirectories(updatePath, "*.tmp"))
				{
					form.clearShellTransientFilesInfo(folder);
				}
				foreach (string file in form.deleteTransientFilesListing(form.filterTransientFiles(Directory.GetFiles(updatePath).ToList())))
				{
					if (form.verboseOutput)
					{
						form.appendLog("Removed " + file);
					}
				}
			}
		}

		private sealed class FilterTransientFilesHandler
		{
			internal static readonly FilterTransientFilesHandler Instance = new FilterTransientFilesHandler();

			internal List<string> Invoke(DownloadForm form, List<string> transientFiles)
			{
				return transientFiles.Where(file => isTransientFile(new FileInfo(file))).ToList();
			}
		}

		private sealed class CleanPatchLibrariesHandler
		{
			internal static readonly CleanPatchLibrariesHandler Instance = new CleanPatchLibrariesHandler();

			internal void Invoke(DownloadForm form, List<string> libLocation)
			{
				foreach (string location in libLocation.Where(Directory.Exists))
				{
					form.cleanUpdateItems(location);
				}
			}
		}
	}
}
