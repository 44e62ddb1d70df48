using System;
using System.Windows.Forms;

namespace App
{
    #region Delegates/Event Handlers
    /// <summary>
    /// Handlers receive both the row object and its index, and the credentials as plain strings.
    /// </summary>
    public delegate void ComputerCredentialsRowHandler(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, string computer, string username, string password, string domain, int row);

    public delegate void CpuMonitorCellHandler(DataGridView dgv, DataGridViewRow row, bool isCPUMonitor);

    /// <summary>
    /// Color arrives as a string rather than a Color value.
    /// </summary>
    public delegate void CpuUsageCellHandler(DataGridView dataGridViewACTIVE, String cpuUsage, int row, string color);

    public delegate void OutputCellHandler(DataGridView dataGridViewACTIVE, String output, int row, string color);

    public delegate int RowIndexResolver(DataGridView dataGridViewACTIVE, int bpRowIndex);

    public delegate bool RowFilterPredicate(DataGridViewRow rowObject);
    #endregion
}
