namespace App
{
    using System;
    using System.Windows.Forms;

    public delegate void ScriptAction(DataGridView dataGridViewACTIVE, String script);
    public delegate String RemoteCommandHandler(DataGridView dataGridViewACTIVE, String ComputerName, int row, String username, String password, String domain);
}
