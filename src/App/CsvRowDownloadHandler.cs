namespace App
{
    using System.Windows.Forms;

    public delegate void CsvRowDownloadHandler(string host, string csvText, DataGridViewRow rowObject, string downloadInstallList);
}
