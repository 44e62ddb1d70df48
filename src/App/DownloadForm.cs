/*
 * Runs a download window in which every method other than the constructor forwards to a singleton
 * handler object, so the form itself holds only state and wiring. The constructor stores the
 * owning grid form, schema, optional grid and row, and the full-release flag, builds a working
 * path under the owner's data folder, and reads a verbose setting. It then starts loading version
 * info in the background, and the completion callback passes the result to its own handler.
 * Instance handlers receive the form itself, whose private fields hold that state, while the two
 * static helpers receive only a file or folder.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;

using Shell32;

namespace App
{
	public sealed partial class DownloadForm : Form
	{
		#region CONSTRUCTORS, DESTRUCTORS

		/// <summary>
		/// The optional grid and row default to null, and the release flag to false, when the form
		/// is opened without them.
		/// </summary>
		public DownloadForm(GridForm mainForm,
						  Hashtable theSchema,
						  bool downloadRelease = false,
						  DataGridView contentBox = null,
						  DataGridViewRow activeRow = null)
		{
			// Runs first so the controls it creates already exist when the background load starts
			// at the end of the constructor.
			InitializeComponent();

			this.mainForm = mainForm;

			downloadingFullRelease = downloadRelease;

			myContentBox = contentBox;
			myActiveRow = activeRow;

			this.Icon = GridForm.LoadIcon(Application.ExecutablePath);

			schema = theSchema;

			// mainForm is dereferenced here, so a null owner throws before the background load
			// starts.
			workingPath = Path.Combine(
				mainForm.DataFolder, ResourceIds.GetString(154604)
			);

			// Any nonzero setting turns verbose output on; for example 2 gives true and 0 gives
			// false.
			verboseOutput = ConfigLookup.GetValue(160828) != 0;

			// Asynchronous delegate invocation runs loadVersionInfo on a thread-pool thread so the
			// constructor returns without waiting, then calls loadVersionInfoCompleted on that
			// worker thread with a null state object.
			new LoadStartedHandler(loadVersionInfo).BeginInvoke(
				new AsyncCallback(loadVersionInfoCompleted),
				null
			);
		}

		#endregion

		#region METHODS

		/// <summary>
		/// Receives the IAsyncResult from the BeginInvoke in the constructor and runs on the worker
		/// thread, not the UI thread.
		/// </summary>
		private void loadVersionInfoCompleted(IAsyncResult result)
		{
			LoadVersionInfoCompletedHandler.Instance.Invoke(this, result);
		}

		private void reportStart(string message, DateTime started)
		{
			ReportStartHandler.Instance.Invoke(this, message, started);
		}

		private void reportDuration(string message, DateTime started)
		{
			ReportDurationHandler.Instance.Invoke(this, message, started);
		}

		private void setProgress(int percentage)
		{
			SetProgressHandler.Instance.Invoke(this, percentage);
		}

		private void setRowProgress(int percentage)
		{
			SetRowProgressHandler.Instance.Invoke(this, percentage);
		}

		private void loadVersionInfo()
		{
			LoadVersionInfoHandler.Instance.Invoke(this);
		}

		private bool CancelDownloadIfUserOk(
			string titleOfConfirmMsg,
			string msgToPrompt
		)
		{
			return (CancelDownloadIfUserOkHandler.Default.Invoke(this, titleOfConfirmMsg, msgToPrompt));
		}

		private void CancelDownload()
		{
			CancelDownloadHandler.Instance.Invoke(this);
		}

		private void updateProgressForRow()
		{
			UpdateProgressForRowHandler.Instance.Invoke(this);
		}

		private void displayVersionInfo()
		{
			DisplayVersionInfoHandler.Default.Invoke(this);
		}

		private void downloadLatestVersionIfOk()
		{
			DownloadLatestVersionHandler.Instance.Invoke(this);
		}

		/// <summary>
		/// Static, so the handler gets only the file and no form instance.
		/// </summary>
		private static bool isTransientFile(FileInfo file)
		{
			return (IsTransientFileHandler.Instance.Invoke(file));
		}

		private bool transientStoreMove(
			string releaseFolder,
			string releaseLibTransientPath,
			string updateTransZipLocation
		)
		{
			return (TransientStoreMoveHandler.Instance.Invoke(
				this, releaseFolder, releaseLibTransientPath, updateTransZipLocation
			));
		}

		private static Folder locateShellFolder(object theFolder)
		{
			return (LocateShellFolderHandler.Instance.Invoke(theFolder));
		}

		#region copyShellItems

		private List<string> clearShellTransientFiles(
			string tempFolderExtended
		) {
			return (ClearShellTransientFilesHandler.Instance.Invoke(this, tempFolderExtended));
		}

		private void clearShellTransientFilesInfo(string releaseLibTransientPath)
		{
			ClearShellTransientFilesInfoHandler.Instance.Invoke(this, releaseLibTransientPath);
		}

		private void deleteEmptyFoldersRecursively(string tempRelLibrary)
		{
			DeleteEmptyFoldersHandler.Instance.Invoke(this, tempRelLibrary);
		}

		private List<string> deleteTransientFilesListing(
			List<string> transientFiles
		)
		{
			return (DeleteTransientFilesHandler.Instance.Invoke(this, transientFiles));
		}

		private void cleanUpdateItems(
			string updatePath
		)
		{
			CleanUpdateItemsHandler.Instance.Invoke(this, updatePath);
		}

		private List<string> filterTransientFiles(
			List<string> transientFiles
		)
		{
			return (FilterTransientFilesHandler.Instance.Invoke(this, transientFiles));
		}

		private void cleanPatchLibrariesLocations(List<string> libLocation)
		{
			CleanPatchLibrariesHandler.Instance.Invoke(this, libLocation);
		}

		#endregion

		private void appendLog(string text)
		{
			AppendLogHandler.Instance.Invoke(this, text);
		}

		#endregion

		#region EVENTS

		/// <summary>
		/// The signature matches WebClient's DownloadProgressChanged event, and the sender goes to
		/// the handler along with the form.
		/// </summary>
		private void downloadProgressChanged(
			object sender,
			DownloadProgressChangedEventArgs e
		)
		{
			DownloadProgressChangedHandler.Instance.Invoke(this, sender, e);
		}

		/// <summary>
		/// The signature matches WebClient's DownloadFileCompleted event; the event args carry any
		/// error or cancellation.
		/// </summary>
		private void downloadFileCompleted(
			object sender,
			AsyncCompletedEventArgs e
		)  {
			DownloadFileCompletedHandler.Instance.Invoke(this, sender, e);
		}

		#region Closing

		/// <summary>
		/// The FormClosingEventArgs go to the handler unchanged, and setting their Cancel property
		/// keeps the window open.
		/// </summary>
		private void closingEvent(object sender, FormClosingEventArgs e)
		{
			ClosingEventHandler.Instance.Invoke(this, sender, e);
		}

		#endregion

		#endregion

		#region INTERNALS

		/// <summary>
		/// Only the disposing flag and the form go to the handler.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			DisposeHandler.Instance.Invoke(this, disposing);
		}

		private void InitializeComponent()
		{
			ComponentInitializer.Instance.Invoke(this);
		}

		#endregion

		#region DATA TYPES, ARRAYS AND TABLES

		private GridForm mainForm;

		private WebClient webClient;
		private Hashtable schema;

		private DataGridView myContentBox;

		private DataGridViewRow myActiveRow;

		private IContainer components;
		private ProgressBar progressBarrr;
		private RichTextBox richText;

		#endregion

		#region FIELDS, PROPERTIES AND FLAGS

		/// <summary>
		/// Set once in the constructor by combining the owner's data folder with a resource string.
		/// </summary>
		private string workingPath;

		private bool verboseOutput;
		/// <summary>
		/// Copied from the constructor's downloadRelease argument, so it is false unless the caller
		/// asks for a full release.
		/// </summary>
		private bool downloadingFullRelease;

		#endregion
	}
}
