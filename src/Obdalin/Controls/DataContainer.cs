/*
 * A panel that holds an ExchTable and edits one row of it at a time. Child InputTextBox controls
 * show the current row, and child DataGridViews bind to a shared BindingSource. DataAdd or
 * DataModify pins a row and switches the edit mode. DataPost commits the grids and boxes, checks
 * required fields and raises SaveRow; DataSave writes a saved result back, and DataCancel or
 * DataUndo rejects the changes; both return to browse mode. DBMove moves nothing itself: it only
 * raises LoadBlock with the method. After each state change, ShowRow refreshes every child.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 资料容器：持有 ExchTable 及其当前笔；单笔式显示于所含 InputTextBox，表格式绑定所含 DataGridViews
    /// </summary>
    public class DataContainer : Panel
    {
        /// <summary>
        /// Shared by every child grid; when no row is pinned, its Current decides which row the
        /// boxes and the indexer use.
        /// </summary>
        private readonly BindingSource source = new BindingSource();
        private ExchTable exchTable;
        /// <summary>
        /// Null in browse mode. While editing it pins CurrentRow, so moving the grid selection
        /// cannot redirect writes to another row.
        /// </summary>
        private DataRow editRow;

        public TagContainerType ContainerType { get; set; }
        public bool DataAll { get; set; }
        public TagEditMode DataEditMode { get; private set; }

        public event LoadBlockEventHandler LoadBlock;
        public event BeforeActionEventHandler BeforeAction;
        public event SaveRowEventHandler SaveRow;
        public event CancelEditEventHandler CancelEdit;
        public event BeforeDataDeleteEventHandler BeforeDataDelete;
        public event AfterDataDeleteEventHandler AfterDataDelete;

        public ExchTable ExchTable
        {
            get { return exchTable; }
            set
            {
                exchTable = value;
                source.DataSource = value;
                //换了资料表时 Mono 的表格不重建栏位，故重新绑定
                foreach (DataGridViews grid in Controls.OfType<DataGridViews>())
                {
                    grid.DataSource = null;
                    grid.DataSource = source;
                }
                ShowRow();
            }
        }

        //编辑中固定为编辑的那一笔
        private DataRow CurrentRow
        {
            get
            {
                DataRowView view = source.Current as DataRowView;
                // A pinned edit row wins; otherwise the source's current row, or null when the
                // source is empty.
                return editRow ?? (view == null ? null : view.Row);
            }
        }

        public object this[string column]
        {
            // With no row, reads give DBNull instead of throwing. The setter calls ShowRow, so
            // each write shows at once in the boxes.
            get { return CurrentRow == null ? DBNull.Value : CurrentRow[column]; }
            set
            {
                CurrentRow[column] = value;
                ShowRow();
            }
        }

        public string GetString(string column)
        {
            DataRow row = CurrentRow;
            // Gives "" for no row, an empty or unknown column name, or a DBNull value (its
            // ToString is ""), which is how DataPost's blank check catches nulls.
            return row == null || string.IsNullOrEmpty(column) || !row.Table.Columns.Contains(column) ? "" : row[column].ToString();
        }

        public void DBMove(TagDBMoveMethod method)
        {
            LoadBlockEventArgs e = new LoadBlockEventArgs();
            e.LoadMethod = method;
            // Handlers do the actual loading and then set ExchTable.
            if (LoadBlock != null) LoadBlock(this, e);
        }

        public string DBMoveKeys(LoadBlockEventArgs e)
        {
            // Joins the current row's key column values through ExchTable.ValueList; gives "" with
            // no row.
            return CurrentRow == null ? "" : ExchTable.ValueList(CurrentRow, exchTable.KeyList);
        }

        public void ReLoad()
        {
            DBMove(TagDBMoveMethod.FirstOne);
        }

        public ExchTable PackRow()
        {
            // The result holds only the current row; ImportRow keeps its values and RowState.
            ExchTable et = exchTable.Clone();
            et.ImportRow(CurrentRow);
            return et;
        }

        internal void DataAdd()
        {
            // Containers with DataAll set refuse add, modify and delete.
            if (DataAll || exchTable == null) return;
            DataRow row = exchTable.NewRow();
            exchTable.Rows.Add(row);
            // Selects the appended row, e.g. with 2 rows the count becomes 3 and the position 2.
            source.Position = source.Count - 1;
            BeginEdit(TagEditMode.Insert, row);
        }

        internal void DataModify()
        {
            if (DataAll || CurrentRow == null) return;
            BeginEdit(TagEditMode.Modify, CurrentRow);
        }

        private void BeginEdit(TagEditMode mode, DataRow row)
        {
            // Mode and row are set before BeforeAction, so handlers can fill defaults through the
            // indexer into the pinned row.
            editRow = row;
            DataEditMode = mode;
            if (BeforeAction != null) BeforeAction(this, new BeforeActionEventArgs());
            ShowRow();
        }

        internal void DataPost()
        {
            // In browse mode there is nothing to post.
            if (DataEditMode == TagEditMode.Browse) return;
            foreach (DataGridViews grid in Controls.OfType<DataGridViews>())
            {
                // A grid that cannot commit its cell, e.g. a bad value, stops the post and leaves
                // the container in edit mode.
                if (!grid.EndEdit()) return;
            }
            source.EndEdit();
            foreach (InputTextBox box in Controls.OfType<InputTextBox>())
            {
                // A box may still hold text that was never committed, so each one commits here
                // first; a failed check aborts.
                if (!box.Commit()) return;
                // Boxes with AutoCopy are exempt from the blank check.
                if (box.DataKeyInType != TagKeyInType.AutoCopy && !box.DataAllowBlank && GetString(box.DataColumnName) == "")
                {
                    MessageBox.Show(box.DataCaption + " 不能为空!");
                    return;
                }
            }
            // The container stays in edit mode after SaveRow until DataSave or DataUndo ends the
            // edit.
            if (SaveRow != null) SaveRow(this, new SaveRowEventArgs());
        }

        //存档成功后写回存档结果并结束编辑
        public void DataSave(ExchTable et)
        {
            foreach (DataColumn col in exchTable.Columns)
            {
                // Needs at least one row in et. Only columns present in both tables are copied;
                // the others keep their edited values.
                if (et.Columns.Contains(col.ColumnName)) CurrentRow[col] = et.Rows[0][col.ColumnName];
            }
            // Marking the row unchanged keeps a later RejectChanges from reverting the saved
            // values.
            CurrentRow.AcceptChanges();
            EndEdit();
        }

        internal void DataCancel()
        {
            if (DataEditMode == TagEditMode.Browse) return;
            // Raised before the undo, so handlers still see the edited values.
            if (CancelEdit != null) CancelEdit(this, new CancelEditEventArgs());
            DataUndo();
        }

        public void DataUndo()
        {
            foreach (DataGridViews grid in Controls.OfType<DataGridViews>()) grid.CancelEdit();
            source.CancelEdit();
            // Rejects changes across the whole table, not only the pinned row: added rows vanish
            // and modified rows return to their last accepted values.
            if (exchTable != null) exchTable.RejectChanges();
            EndEdit();
        }

        internal void DataDelete()
        {
            if (DataAll || CurrentRow == null) return;
            BeforeDataDeleteEventArgs e = new BeforeDataDeleteEventArgs();
            if (BeforeDataDelete != null) BeforeDataDelete(this, e);
            // A handler can veto the deletion by setting CancelDelete.
            if (e.CancelDelete) return;
            // Removes the row outright instead of marking it Deleted, so a later RejectChanges
            // cannot restore it.
            exchTable.Rows.Remove(CurrentRow);
            ShowRow();
            if (AfterDataDelete != null) AfterDataDelete(this, new AfterDataDeleteEventArgs());
        }

        private void EndEdit()
        {
            editRow = null;
            DataEditMode = TagEditMode.Browse;
            ShowRow();
        }

        //显示当前笔；浏览时栏位与表格唯读，编辑时只开放编辑的那一笔
        internal void ShowRow()
        {
            bool browse = DataEditMode == TagEditMode.Browse;
            foreach (InputTextBox box in Controls.OfType<InputTextBox>())
            {
                box.ShowValue(GetString(box.DataColumnName), GetString(box.DisplayColumnName), browse);
            }
            foreach (DataGridViews grid in Controls.OfType<DataGridViews>())
            {
                grid.ReadOnly = browse;
                if (browse) continue;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // In edit mode the grid accepts input, but only on the pinned row.
                    row.ReadOnly = ((DataRowView)row.DataBoundItem).Row != editRow;
                }
            }
        }
    }
}
