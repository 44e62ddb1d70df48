/*
 * Declares delegate signatures for callbacks acting on Windows Forms grid rows and imported CSV
 * text.
 */
using System.Windows.Forms;

namespace App {
	public delegate void RowHandler(DataGridViewRow row);

	public delegate void CsvImportHandler(string host, string csvText);

	/// <summary>
	/// Takes the row as an integer index and the color as a string, not as objects.
	/// </summary>
	public delegate void RowColorHandler3(DataGridView dataGridViewACTIVE, string windowsUpdateConfig, int row, string color);

	public delegate void RowCheckHandler(DataGridView dataGridViewACTIVE, DataGridViewRow row, bool boolValue);
}
