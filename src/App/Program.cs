/*
 * Declares delegate signatures for acting on grid rows, text and update details, and starts the
 * program either as a normal window or, with -silent, as a hidden form that serves remote calls.
 */
#pragma warning disable 1591,419

namespace App
{
	using System.Diagnostics.CodeAnalysis;
	using System.Net.Sockets;
	using System.Windows.Forms;
	using System;
	using System.DirectoryServices;
	using System.Management;
	using System.ServiceModel;
	using System.ServiceProcess;
	using System.Xml.Serialization;

	public delegate void RemoteRebootAction(System.Windows.Forms.DataGridView dataGridViewACTIVE, System.Windows.Forms.DataGridViewRow rowObject, string ComputerName, int bpRowIndex, bool rebootIfRequired, bool rebootAlwaysAfterUpdates, bool shutdownAfterUpdates, string username, string password, string domain);

	public delegate void TextDateAction(string text, DateTime dt);

	public delegate void GridRowAction(System.Windows.Forms.DataGridView dgv, DataGridViewRow rowObject);

	public delegate void RowOutputAction(System.Windows.Forms.DataGridViewRow row, string output);

	public delegate void VoidAction2();

	public delegate void GridStatusAction(System.Windows.Forms.DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);

	public delegate void RowAction(DataGridViewRow row);

	public delegate void TextAction(string text);

	public delegate void UpdateInfoAction(System.Windows.Forms.DataGridView dgv, string updateTitle, string fileName, string url, string parentUpdateTitle, string status);
}

namespace App
{
	/// <summary>What the command line asked for.</summary>
	internal static class StartupOptions
	{
		/// <summary>-silent: no window, the running instance serves IWCFServer.</summary>
		internal static bool IsSilent { get; set; }
	}

	internal static class Program
	{
		[System.STAThread]
		static void Main(string[] args)
		{
			// Matches a whole argument at any position, ignoring case, so "-SILENT" counts but
			// "/silent" does not.
			StartupOptions.IsSilent = System.Array.Exists(args, a => string.Equals(a, "-silent", System.StringComparison.OrdinalIgnoreCase));
			System.Windows.Forms.Application.EnableVisualStyles();
			if (StartupOptions.IsSilent)
			{
				GridForm form = new GridForm();
				// When the check returns true, the trial-ended message is shown and a configured
				// value is logged; startup then continues.
				if (SingletonHolder045.Check(form.registrationText, form.buildStamp))
				{
					form.ShowError(form.TrialEndedText);
					LogWriter.Write(ConfigLookup.GetInt32(90620));
				}
				// Reading Handle creates the window handle without showing the form, so the handle
				// exists before the service starts.
				System.IntPtr handle = form.Handle;
				WCFServiceInstance.Serve(form);
				// Runs a message loop with no main form; it returns only once the application is
				// told to exit, after which the service host is closed.
				System.Windows.Forms.Application.Run();
				form.serviceHost.Close();
			}
			else
			{
				System.Windows.Forms.Application.Run(new GridForm());
			}
		}
	}
}
