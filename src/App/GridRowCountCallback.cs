/*
 * Declares a delegate type for methods that take a DataGridView and return an int.
 */
using System.Management;
using System.Windows.Forms;

namespace App
{
    public delegate int GridRowCountCallback(DataGridView dgv);
}
