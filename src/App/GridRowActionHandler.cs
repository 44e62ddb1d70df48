namespace App
{
    using System.Windows.Forms;

    public delegate void GridRowActionHandler(DataGridView dgv, DataGridViewRow rowObject);

    public delegate void GridCellColorHandler(DataGridView dataGridViewACTIVE, string text, int row, string color);

    public delegate void RowCopyConfigurationHandler(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, int bpRowIndex, string copyTitle, string copyConfiguration, string computer, string username, string password, string domain);

    public delegate void NamingContextHandler(string defaultNamingContext);
}
