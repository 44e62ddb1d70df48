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

		public DownloadForm(GridForm mainForm,
						  Hashtable theSchema,
						  bool downloadRelease = false,
						  DataGridView contentBox = null,
						  DataGridViewRow activeRow = null)
		{
			InitializeComponent();

			this.mainForm = mainForm;

			downloadingFullRelease = downloadRelease;

			myContentBox = contentBox;
			myActiveRow = activeRow;

			ComponentHost.ApplyIcon(
				this, GridForm.LoadIcon(FalconXenonHolder.GetIconName())
			);

			schema = theSchema;

			workingPath = PathBuilder2.Combine(
				mainForm.DataFolder, ResourceIds.GetString(154604)
			);

			verboseOutput = ConfigLookup.GetValue(160828) != 0;

			StaticHolder119.BeginInvoke(
				new LoadStartedHandler(loadVersionInfo),
				new AsyncCallback(loadVersionInfoCompleted),
				AsyncStateProvider.State
			);
		}

		#endregion

		#region METHODS

		private void loadVersionInfoCompleted(IAsyncResult result)
		{
			InstanceHolder72.Instance.Invoke(this, result);
		}

		private void reportStart(string message, DateTime started)
		{
			ServiceHolder057.Instance.Invoke(this, message, started);
		}

		private void reportDuration(string message, DateTime started)
		{
			EmberValleyHolder.Instance.Invoke(this, message, started);
		}

		private void setProgress(int percentage)
		{
			StaticHolder242.Instance.Invoke(this, percentage);
		}

		private void setRowProgress(int percentage)
		{
			ReportTemplateCatalog.ReportTemplateCatalogInstance.Invoke(this, percentage);
		}

		private void loadVersionInfo()
		{
			InstanceHolderNine.Instance.Invoke(this);
		}

		private bool CancelDownloadIfUserOk(
			string titleOfConfirmMsg,
			string msgToPrompt
		)
		{
			return (StaticHolder089.Default.Invoke(this, titleOfConfirmMsg, msgToPrompt));
		}

		private void CancelDownload()
		{
			FileWatcher.Instance.Invoke(this);
		}

		private void updateProgressForRow()
		{
			GridSingleton46.Instance.Invoke(this);
		}

		private void displayVersionInfo()
		{
			DateRangeFilter.Default.Invoke(this);
		}

		private void downloadLatestVersionIfOk()
		{
			InstanceHolderFour.Instance.Invoke(this);
		}

		private static bool isTransientFile(FileInfo file)
		{
			return (ServiceHolder004.Instance.Invoke(file));
		}

		private bool transientStoreMove(
			string releaseFolder,
			string releaseLibTransientPath,
			string updateTransZipLocation
		)
		{
			return (RenameHandler.Instance.Invoke(
				this, releaseFolder, releaseLibTransientPath, updateTransZipLocation
			));
		}

		private static Folder locateShellFolder(object theFolder)
		{
			return (KestrelQuarryHolder.Instance.Invoke(theFolder));
		}

		#region copyShellItems

		private List<string> clearShellTransientFiles(
			string tempFolderExtended
		) {
			return (PrinterHolder.Instance.Invoke(this, tempFolderExtended));
		}

		private void clearShellTransientFilesInfo(string releaseLibTransientPath)
		{
			InstanceHolderEight.Instance.Invoke(this, releaseLibTransientPath);
		}

		private void deleteEmptyFoldersRecursively(string tempRelLibrary)
		{
			InstanceHolderTwentyThree.Instance.Invoke(this, tempRelLibrary);
		}

		private List<string> deleteTransientFilesListing(
			List<string> transientFiles
		)
		{
			return (InstanceHolder1023.Instance.Invoke(this, transientFiles));
		}

		private void cleanUpdateItems(
			string updatePath
		)
		{
			QueueUrlHandler.Instance.Invoke(this, updatePath);
		}

		private List<string> filterTransientFiles(
			List<string> transientFiles
		)
		{
			return (ColumnHeaderBuilder.Instance.Invoke(this, transientFiles));
		}

		private void cleanPatchLibrariesLocations(List<string> libLocation)
		{
			SetQueueHandler.Instance.Invoke(this, libLocation);
		}

		#endregion

		private void appendLog(string text)
		{
			AppendLogHandler.Instance.Invoke(this, text);
		}

		#endregion

		#region EVENTS

		private void downloadProgressChanged(
			object sender,
			DownloadProgressChangedEventArgs e
		)
		{
			Holder01.Instance.Invoke(this, sender, e);
		}

		private void downloadFileCompleted(
			object sender,
			AsyncCompletedEventArgs e
		)  {
			ProgressHolder.Instance.Invoke(this, sender, e);
		}

		#region Closing

		private void closingEvent(object sender, FormClosingEventArgs e)
		{
			NameResolver.Instance.Invoke(this, sender, e);
		}

		#endregion

		#endregion

		#region INTERNALS

		protected override void Dispose(bool disposing)
		{
			CancelMarker.Instance.Invoke(this, disposing);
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

		private string workingPath;

		private bool verboseOutput;
		private bool downloadingFullRelease;

		#endregion
	}
}
