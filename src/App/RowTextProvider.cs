using System;
using System.Windows.Forms;

namespace App
{
    public delegate string RowTextProvider(DataGridViewRow rowObject);
    public delegate int RowIndexSelector(DataGridViewRow row);
    public delegate void RowStatusWriter(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);
    public delegate void RowActionHandler2(DataGridView dgv, DataGridViewRow rowObject);
    public delegate void RowExitHandler(DataGridViewRow row, int exitCode);
    public delegate string RemoteLogonCallback(DataGridView dataGridViewACTIVE, string ComputerName, int row, string username, string password, string domain);
    public delegate void GridAction(DataGridView dataGridViewACTIVE);
    public delegate string RowLabelProvider(DataGridViewRow rowObject);
    public delegate void VoidAction();
    public delegate void PsexecCommandHandler(int customPsexecCommandNumber);
}
