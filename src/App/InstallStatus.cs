/*
 * Declares three delegate signatures, for a form-closing hook that returns an int, a per-row
 * colour update, and a remote-install job on one grid row, plus two int-backed enums for install
 * progress and an on/off state.
 */
using System.Security.Cryptography;
using System.ServiceProcess;
namespace App
{
    public delegate int FormClosingHandler(bool isFormClosing);

    public delegate void RowColorCallback(string users, int row, string color);

    public delegate void RemoteInstallCallback(System.Windows.Forms.DataGridView dataGridViewACTIVE, System.Windows.Forms.DataGridViewRow rowObject, string computer, string fullPathInstaller, string fullCommandToExecute, bool copyEntireFolderBool, bool leaveEntireFolderbool, bool retrieveLoggedOutput, string username, string password, string domain, int row);

    /// <summary>
    /// The explicit values mean a cast from int 0 to 3 maps to Pending through Failed.
    /// </summary>
    internal enum InstallStatus : int
    {
        Pending = 0,
        Running = 1,
        Succeeded = 2,
        Failed = 3,
    }

    /// <summary>
    /// Off is 0, so a field of this type that is never assigned reads as Off.
    /// </summary>
    internal enum ToggleState : int
    {
        Off = 0,
        On = 1,
    }
}
#pragma warning restore
