/*
 * Declares three callback signatures: one for received text, and two that target a specific
 * DataGridView row when data loads or state changes.
 */
using System;
using System.Windows.Forms;


namespace App
{
	///////////////////////////////////////////////////////////////////////
	// delegates
	public delegate void TextReceivedHandler(string text);
	public delegate void RowDataLoadedHandler(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);
	/// <summary>
	/// Passes the grid and row along with a single flag for the new state.
	/// </summary>
	public delegate void RowStateChangedHandler(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, bool trueOrFalse);
} // namespace App
