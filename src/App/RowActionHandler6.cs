/*
 * Defines a callback type receiving a grid, a row, and a boolean flag; any void method with this
 * signature can be bound to it.
 */
using System.Windows.Forms;

namespace App
{
	public delegate void RowActionHandler6(System.Windows.Forms.DataGridView dataGridViewACTIVE, System.Windows.Forms.DataGridViewRow rowObject, bool trueOrFalse);
}
