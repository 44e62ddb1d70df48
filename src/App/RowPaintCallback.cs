/*
 * Declares a delegate taking a grid, a row, text, color string and timestamp.
 */
using System;
using System.Windows.Forms;

namespace App
{
	public delegate void RowPaintCallback(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);
}
