using System.Collections.Generic;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// A DataGridView that raises CellValueChanged only when a cell's value really changes, as the
    /// .NET Framework grid does. Mono's grid raises it on every write of a boxed value, so a
    /// handler that writes totals back into its own grid would call itself without end.
    /// Its text cells also read back what the code writes into the new-row placeholder, as the
    /// .NET Framework grid does: the schedule grids put their last line (a total, a refund) there,
    /// and Mono keeps such a value but shows and reads the placeholder as empty.
    /// And it raises RowsAdded for the row the user adds, as the .NET Framework grid does (the
    /// handlers number it); Mono raises only UserAddedRow, as the user enters the new row.
    /// </summary>
    public class ValueChangeGrid : DataGridView
    {
        private Dictionary<long, object> vSeen = new Dictionary<long, object>();

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                object vValue = this[e.ColumnIndex, e.RowIndex].Value;
                long nKey = ((long)e.RowIndex << 32) | (uint)e.ColumnIndex;
                object vOld;
                if (vSeen.TryGetValue(nKey, out vOld) && Equals(vOld, vValue))
                {
                    return;
                }
                vSeen[nKey] = vValue;
            }
            base.OnCellValueChanged(e);
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (e.Column is DataGridViewTextBoxColumn && e.Column.CellTemplate != null && e.Column.CellTemplate.GetType() == typeof(DataGridViewTextBoxCell))
            {
                e.Column.CellTemplate = new LineCell();
            }
            base.OnColumnAdded(e);
        }

        private class LineCell : DataGridViewTextBoxCell
        {
            private object vValue;

            protected override bool SetValue(int rowIndex, object value)
            {
                vValue = value;
                return base.SetValue(rowIndex, value);
            }

            protected override object GetValue(int rowIndex)
            {
                return DataGridView != null && rowIndex == DataGridView.NewRowIndex ? vValue : base.GetValue(rowIndex);
            }
        }

        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            base.OnUserAddedRow(e);
            base.OnRowsAdded(new DataGridViewRowsAddedEventArgs(e.Row.Index, 1));
        }

        // Rows and columns that come or go move the cells, so the values seen so far are forgotten.
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            vSeen.Clear();
            base.OnRowsAdded(e);
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            vSeen.Clear();
            base.OnRowsRemoved(e);
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            vSeen.Clear();
            base.OnColumnRemoved(e);
        }
    }
}
