/*
 * Declares callback signatures for grid-row formatting, URL-list delivery, integer progress
 * reporting and parameterless notifications.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;

namespace App
{
    public delegate void RowFormatHandler2(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);
    public delegate void UrlListHandler(string strUrlList);
    public delegate void ProgressHandler(int ProgressPercentage);
    /// <summary>
    /// Same signature as NotifyHandler, yet C# treats them as distinct, non-convertible delegate
    /// types.
    /// </summary>
    public delegate void ActionHandler2();
    public delegate void NotifyHandler();
}
