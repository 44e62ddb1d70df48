using System.Windows.Forms;

namespace App
{
	public delegate string CredentialRowResolver(DataGridView dataGridViewACTIVE, string ComputerName, int row, string username, string password, string domain);
}
