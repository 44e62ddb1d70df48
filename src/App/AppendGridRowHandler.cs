using System.Windows.Forms;

namespace App
{
    public delegate void AppendGridRowHandler(System.Windows.Forms.DataGridView dataGridViewACTIVE, string text, int row, string color);

    public delegate void WriteGridOutputHandler(System.Windows.Forms.DataGridView dataGridViewACTIVE, string output, int row, string color);

    public delegate void ActionHandler();

    public delegate void RemoteLoginHandler(System.Windows.Forms.DataGridView dataGridViewACTIVE, string host, int rowIndex, string username, string password, string domain, string autoLogonUserName, string autoLogonPassword, string autoLogonDomainName);
}
