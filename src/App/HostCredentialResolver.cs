using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Callback that processes one computer with explicitly supplied credentials.
    /// </summary>
    /// <param name="dataGridViewACTIVE">DataGridView object where results are being populated.</param>
    /// <param name="ComputerName">Name of the computer being processed.</param>
    /// <param name="row">Row of the DataGridView being processed.</param>
    /// <param name="username">Username of the account to use.</param>
    /// <param name="password">Password of the account.</param>
    /// <param name="domain">Domain of the account.</param>
    /// <returns>String containing the output of the action.</returns>
    public delegate string HostCredentialResolver(DataGridView dataGridViewACTIVE, string ComputerName, int row, string username, string password, string domain);
}
