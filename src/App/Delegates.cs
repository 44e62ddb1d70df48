/*
 * Declares only delegate types, so callers supply the behavior; they fix the argument shapes for
 * per-row grid updates, package-file handling, cell-value callbacks and string providers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Management;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The color arrives as a string rather than a Color value, so each handler decides how to
    /// interpret it.
    /// </summary>
    public delegate void UpdateRowColorHandler
    (
        System.Windows.Forms.DataGridView 
        dataGridViewACTIVE,
        string text, int row, string color);

    public delegate void ReportRowProgressHandler
    (
        System.Windows.Forms.DataGridView 
        dataGridViewACTIVE,
        string progress, int row);

    public delegate void ProcessPackageHandler
    (string packageXMLfilePath);

    public delegate void CellValueHandler
    (
        System.Drawing.Point p, 
        string value,
        System.Drawing.Point 
        currentCellCoordinatesGlobalTracker
    );

    public delegate string GetStringHandler();
}
