/*
 * Declares four delegate types so grid-row coloring, service-row coloring, row text lookup and
 * remote connection logic can be passed as callbacks; all but RowTextProvider2 receive the
 * DataGridView they act on.
 */
using System;
using System.Windows.Forms;

namespace App
{
    public delegate void RowColorDateHandler(
        System.Windows.Forms.DataGridView dataGridViewACTIVE,
        System.Windows.Forms.DataGridViewRow row,
        string text,
        string color,
        System.DateTime dt);
    /// <summary>
    /// Identifies the row by integer index rather than by DataGridViewRow.
    /// </summary>
    public delegate void ServiceRowColorHandler(
        System.Windows.Forms.DataGridView dataGridViewACTIVE,
        string services,
        int row, string color);
    public delegate string RowTextProvider2(
        System.Windows.Forms.DataGridViewRow row);
    /// <summary>
    /// Receives both the row object and a separate integer bpRowIndex.
    /// </summary>
    public delegate void RemoteConnectHandler(
        System.Windows.Forms.DataGridView dataGridViewACTIVE,
        System.Windows.Forms.DataGridViewRow row,
        int bpRowIndex,
        string configuration,
        string computerName,
        string username,
        string password,
        string domain);
}
