/*
 * Declares a delegate type taking a grid, a row, two strings and a DateTime, returning nothing.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace App
{
    public delegate void GridRowFormatCallback(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);
}
