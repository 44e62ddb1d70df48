/*
 * Declares delegate types for callbacks that act on a DataGridView, on one of its rows, or on a
 * row index.
 */
using System;
using System.Windows.Forms;

namespace App
{
    public delegate void RowFormatHandler(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);

    public delegate void GridActionHandler(DataGridView dgv);

    /// <summary>
    /// Here the row is passed as an int, not as the DataGridViewRow that RowFormatHandler takes.
    /// </summary>
    public delegate void RowActionHandler3(DataGridView dataGridViewACTIVE, int row);
}
