using System;
using System.Windows.Forms;

namespace App
{
    // Writes a status text and colour with a timestamp into a grid row
    public delegate void RowStatusCallback(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);

    // Starts a remote login for the computer in the given row
    public delegate void RemoteLoginCallback(DataGridView dataGridViewACTIVE, string computer, string username, string password, string domain, int row);

    // Stores a list of update URLs for a grid row
    public delegate void UrlListCallback(DataGridViewRow row, string urlList);

    // Runs a command on a remote computer for the given row
    public delegate void RemoteCommandCallback(string computer, string command, string username, string password, string domain, int row);

    // Writes command output with a colour into the given row
    public delegate void OutputColorCallback(DataGridView dataGridViewACTIVE, string output, int row, string color);

    // Reports the exit code of a finished command for a grid row
    public delegate void ExitCodeCallback(DataGridViewRow row, int exitCode);
}
