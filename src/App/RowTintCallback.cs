/*
 * Same parameters as RowPaintCallback, but C# treats these as distinct delegate types.
 */
using System;
using System.Windows.Forms;

namespace App
{
	public delegate void RowTintCallback(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);
}
