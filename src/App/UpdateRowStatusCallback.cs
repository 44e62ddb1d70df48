using System;
using System.Windows.Forms;

namespace App
{
    public delegate void UpdateRowStatusCallback(DataGridView dataGridViewACTIVE, DataGridViewRow row, String text, String color);
}
