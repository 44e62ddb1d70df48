/*
 * Turns the rows and visible columns of a DataGridView into CSV text, either written to a chosen
 * file or returned as a string. Both public entry points hand a TextWriter to WriteRows, which
 * does all the quoting and layout. The file path can add a "sep=" first line, while the string
 * path goes through a temporary file that is read back and then deleted. A static lookup table and
 * a header renaming helper sit beside the export code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
    internal static class CsvExportTable
    {
        /// <summary>
        /// Filled once during type initialization from ConfigLookup values; the collection
        /// initializer calls Add, so two equal keys would make the type initializer throw on first
        /// use of this class.
        /// </summary>
        private static readonly Dictionary<int, int> codeMap = new Dictionary<int, int>
        {
            {
                ConfigLookup.GetValue(92348),
                ConfigLookup.GetValue(92352)
            },
            {
                ConfigLookup.GetValue(92356),
                ConfigLookup.GetValue(92360)
            },
            {
                ConfigLookup.GetValue(92364),
                ConfigLookup.GetValue(92368)
            },
            {
                ConfigLookup.GetValue(92372),
                ConfigLookup.GetValue(92376)
            },
            {
                ConfigLookup.GetValue(92380),
                ConfigLookup.GetValue(92384)
            }
        };

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        public static void ExportCsv(DataGridView grid, string filePath, string separator = ",", Encoding encoding = null)
        {
            StreamWriter writer = (encoding == null) ? new StreamWriter(filePath) : new StreamWriter(filePath, append: false, encoding);
            // A "sep=" line is written only for a non-comma separator or an explicit encoding, so
            // a plain call produces bare CSV.
            if (separator != "," || encoding != null)
            {
                writer.Write("sep=" + separator + Environment.NewLine);
            }
            WriteRows(grid, separator, writer);
            writer.Close();
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        public static string ExportCsvToString(DataGridView grid, string separator = ",", Encoding encoding = null)
        {
            string path = Path.GetTempFileName();
            // File.AppendText opens a writer that WriteCsv closes, so the data is flushed and the
            // file released before ReadAllText reads it.
            WriteCsv(grid, separator, File.AppendText(path));
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private static void WriteCsv(DataGridView grid, string separator, TextWriter writer)
        {
            WriteRows(grid, separator, writer);
            writer.Close();
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private static void WriteRows(DataGridView grid, string separator, TextWriter writer)
        {
            try
            {
                // Rows are written from the last index down to zero, so the grid's bottom row
                // comes first in the output.
                for (int rowIndex = grid.Rows.Count - 1; rowIndex >= 0; rowIndex--)
                {
                    DataGridViewRow row = grid.Rows[rowIndex];
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        if (!column.Visible)
                        {
                            continue;
                        }
                        try
                        {
                            // A null cell becomes an empty field; a value such as say "hi" is
                            // wrapped in quotes with inner quotes doubled, giving "say ""hi""",
                            // and the same wrapping happens for values holding the separator, CR
                            // or LF.
                            string text = (row.Cells[column.Index].Value != null) ? row.Cells[column.Index].Value.ToString() : "";
                            if (text.Contains(separator) || text.Contains("\"") || text.Contains("\r") || text.Contains("\n"))
                            {
                                text = "\"" + text.Replace("\"", "\"\"") + "\"";
                            }
                            writer.Write(text);
                            // The last visible column ends the record: rows 0 and 1 with visible
                            // columns A and B give a1,b1 plus a newline, then a0,b0 with no
                            // newline after row 0. Last always finds a column here, because the
                            // current column is visible.
                            if (column != grid.Columns.Cast<DataGridViewColumn>().Last(c => c.Visible))
                            {
                                writer.Write(separator);
                            }
                            else if (rowIndex > 0)
                            {
                                writer.Write(Environment.NewLine);
                            }
                            continue;
                        }
                        catch (Exception)
                        {
                            // An exception on one cell drops the rest of that cell's output and
                            // moves on to the next column.
                            continue;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        private static string NormalizeHeader(string headerText)
        {
            // Any header containing either phrase becomes "Status", so "Automation Result" maps to
            // "Status"; other headers pass through unchanged, and a null header throws.
            return (headerText.Contains("User Images") || headerText.Contains("Automation")) ? "Status" : headerText;
        }
    }
}
