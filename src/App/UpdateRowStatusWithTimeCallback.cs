using System;
using System.Windows.Forms;

namespace App
{
    public delegate void UpdateRowStatusWithTimeCallback(DataGridView dataGridViewACTIVE, DataGridViewRow row, String text, String color, DateTime dt);
}
