namespace App
{
    using System.Windows.Forms;

    public delegate void GridAction2(DataGridView dgv);
}
