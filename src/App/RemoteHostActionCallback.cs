using System;
using System.Windows.Forms;

namespace App
{
    public delegate int RemoteHostActionCallback(DataGridView dataGridViewACTIVE, String ComputerName, Int32 row, String username, String password, String domain);
}
