using System.Windows.Forms;

namespace App;

/// <summary>One host's task as the host grid holds it.</summary>
internal sealed class PatchEntry
{
	public string HostName;

	public string TaskNumber;

	public string Description;

	public PatchEntry(string hostName, string taskNumber, string description)
	{
		this.HostName = hostName;
		this.TaskNumber = taskNumber;
		this.Description = description;
	}
}

/// <summary>A host grid row's cells, read by column.</summary>
internal static class PatchRowExtensions
{
	internal static string GetName(this DataGridViewRow row)
	{
		return GridForm.CellValue(row, ResourceIds.GetString(275307));
	}

	internal static string GetTaskNumber(this DataGridViewRow row)
	{
		return GridForm.CellValue(row, ResourceIds.GetString(275455));
	}

	internal static string GetStatus(this DataGridViewRow row)
	{
		return GridForm.CellValue(row, ResourceIds.GetString(277022));
	}
}
