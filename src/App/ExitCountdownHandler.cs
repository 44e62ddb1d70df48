/*
 * Declares delegate signatures so that methods acting on a DataGridView, its rows or cells, a
 * minute countdown or a string-to-list lookup can be passed as callbacks.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public delegate int ExitCountdownHandler(int minutesUntilExitApplication);

    public delegate void LapsCommandHandler(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, string LAPsUser, string LAPsADuser, string LAPsADpassword, string LAPsADdomain, int LAPsPowerShellCommand);

    /// <summary>
    /// Maps one naming-context string to a list of strings.
    /// </summary>
    public delegate List<string> NamingContextProvider(string namingContext);

    public delegate void RowColorHandler2(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, int rowIndex, string color);

    public delegate void HostStatusHandler(DataGridView dataGridViewACTIVE, int hostStatusCheckThreadLauncherIntLocal);

    public delegate void RemoteCopyHandler(DataGridView dataGridViewACTIVE, string hostname, string filePath, int row, string username, string password, string domain);

    /// <summary>
    /// The cell text, row index and color arrive as plain values, and the grid itself is passed in
    /// explicitly.
    /// </summary>
    public delegate void CellTextHandler(DataGridView dataGridViewACTIVE, string text, int row, string color);
}
