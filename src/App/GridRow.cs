namespace App
{
    /// <summary>A row template: the values a new grid row starts with, by column name.</summary>
    internal sealed class GridRow
    {
        internal string Name = "";

        internal readonly System.Collections.Generic.Dictionary<string, string> Values = new System.Collections.Generic.Dictionary<string, string>();

        internal void Apply(System.Windows.Forms.DataGridViewRow row)
        {
            foreach (System.Collections.Generic.KeyValuePair<string, string> value in Values)
            {
                if (row.DataGridView.Columns.Contains(value.Key))
                {
                    row.Cells[value.Key].Value = value.Value;
                }
            }
        }
    }
}
