using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public delegate void LoginCallback(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, string username, string password, string domain, bool integratedsecurity);
    public delegate string[] RowValuesProvider(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, int rowIndex);

    public delegate void RowColorProvider(DataGridView dgv, DataGridViewRow rowObject, Color myColor);
}
