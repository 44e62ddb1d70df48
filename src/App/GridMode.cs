/*
 * Defines a row callback signature taking text and a color string, plus a four-value mode enum.
 */
using System.Windows.Forms;

namespace App
{
    public delegate void RowColorizer(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color);

    public enum GridMode
    {
        /// <summary>
        /// Zero makes an uninitialized GridMode read as None.
        /// </summary>
        None = 0,
        Primary = 1,
        Secondary = 2,
        Tertiary = 3
    }
}
