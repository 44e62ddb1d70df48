using System.Windows.Forms;

namespace App
{
    public delegate void SearchResultRowCallback(DataGridViewRow row, SearchResultItem auo);
}
