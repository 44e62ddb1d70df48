using System;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Callback that processes one host of the grid.
    /// </summary>
    public delegate void HostRowCallback(DataGridView dataGridViewACTIVE, string hostname, int row);

    /// <summary>
    /// Callback that yields a sort value for a grid row.
    /// </summary>
    public delegate int RowSortComparer(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject);

    /// <summary>
    /// Callback that writes status text with a colour and a timestamp into a grid row.
    /// </summary>
    public delegate void RowStatusWriter2(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);
}
