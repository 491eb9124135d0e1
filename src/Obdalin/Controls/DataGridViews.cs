/*
 * A grid that, on a double-click while editing, lets its WinBeforeSelect handler set up a
 * temporary InputTextBox for the clicked column's data property. That box then runs its pick-list
 * into the parent DataContainer.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 明细表格：编辑中双击储存格时依该栏开窗
    /// </summary>
    public class DataGridViews : DataGridView
    {
        public DataGridViews(IContainer container)
        {
            container.Add(this);
        }

        public event dgWinBeforeSelectEventHandler WinBeforeSelect;

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            DataContainer container = Parent as DataContainer;
            // Ignores header cells, browse mode and grids not placed directly in a DataContainer.
            if (container == null || container.DataEditMode == TagEditMode.Browse || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            InputTextBox text = new InputTextBox();
            text.DataColumnName = Columns[e.ColumnIndex].DataPropertyName;
            if (WinBeforeSelect != null) WinBeforeSelect(text, new WinBeforeSelectEventArgs());
            // An empty WinSelectSource after the handler means the column has no pick-list.
            if (text.WinSelectSource == "") return;
            // Commits the pending cell edit before the selection writes values.
            EndEdit();
            text.SelectInto(container);
        }
    }
}
