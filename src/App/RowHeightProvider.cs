namespace App { public delegate int RowHeightProvider(System.Windows.Forms.DataGridView dgv, int bpRowIndex);
}
