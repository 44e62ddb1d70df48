/*
 * Delegate signatures for callbacks that act on a DataGridView or report progress text for one
 * row.
 */
namespace App
{
public delegate void DataGridViewAction(global::System.Windows.Forms.DataGridView dgv);
public delegate void RowProgressHandler(global::System.Windows.Forms.DataGridView dataGridViewACTIVE, string progress, string diskDriveLetterIncludingColon, int row);
}
