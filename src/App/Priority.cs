/*
 * Declares delegate types for callbacks that change DataGridView rows or run a startup check, plus
 * a four-level priority enum.
 */
using System;
using System.Windows.Forms;

namespace App
{
	public delegate void RemoveHostRowHandler(DataGridView dgv, DataGridViewRow row, bool AllowHostsToBeRemovedFromGrid);

	public delegate void AppendColoredRowHandler(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);

	public delegate void CommandRowHandler(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, string computer, string command, int row);

	public delegate void StartupCheckHandler(bool isStartupCheck);

	/// <summary>
	/// Its signature matches AppendColoredRowHandler, yet the two delegate types can't be assigned
	/// to each other directly.
	/// </summary>
	public delegate void AppendTimedRowHandler(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);

	public delegate void OutputRowHandler(DataGridView dataGridViewACTIVE, string output, int row, string color);

	/// <summary>
	/// Values rise from Lowest (0) to High (3), so a larger integer means a higher priority.
	/// </summary>
	internal enum Priority : int
	{
		Lowest = 0,

		Low = 1,

		Normal = 2,

		High = 3
	}
}
