/*
 * Delegate signatures for callbacks that take a Windows Forms DataGridView and pass per-row
 * values: deployment details with credentials, text and color with a timestamp, disk space with a
 * drive, or an OS version.
 */
namespace App {
    /// <summary>
    /// The row is passed both as an object and as the int bpRowIndex.
    /// </summary>
    public delegate void DeploymentRowHandler(global::System.Windows.Forms.DataGridView dataGridViewACTIVE, global::System.Windows.Forms.DataGridViewRow rowObject, string computer, string deploymentTitle, string deploymentConfiguration, string username, string password, string domain, int bpRowIndex);

    public delegate void RowColorDateHandler2(global::System.Windows.Forms.DataGridView dataGridViewACTIVE, global::System.Windows.Forms.DataGridViewRow row, string text, string color, global::System.DateTime dt);

    public delegate void DiskSpaceRowHandler(global::System.Windows.Forms.DataGridView dataGridViewACTIVE, global::System.Windows.Forms.DataGridViewRow row, string diskSpaceBar, string driveLetterWithColon, global::System.DateTime dt);

    /// <summary>
    /// Unlike the other delegates, the row is given only as an int index.
    /// </summary>
    public delegate void OsVersionRowHandler(global::System.Windows.Forms.DataGridView dataGridViewACTIVE, string osVersion, int row, string color);
}
