/*
 * Delegate signatures for a boolean state callback, a parameterless callback, and one taking a
 * grid, a row and a bool.
 */
namespace App
{
public delegate void StateChangedHandler(bool state);
public delegate void Callback();
public delegate void RowCheckedHandler(global::System.Windows.Forms.DataGridView dataGridViewACTIVE, global::System.Windows.Forms.DataGridViewRow rowObject, bool trueOrFalse);
}
