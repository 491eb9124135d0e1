/*
 * A composite field with a caption label, a text box, a "..." picker button and a display label,
 * laid out side by side in OnLayout. The parent DataContainer pushes values and read-only state
 * through ShowValue. Leaving the text box runs Commit, which asks CheckOut handlers and then
 * writes through the container's indexer. The picker button raises WinBeforeSelect and then calls
 * SelectInto, which opens a pick window through Client.OpenWin and copies the picked row into the
 * container.
 */
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 输入栏位：标题、输入框、开窗按钮与显示名称
    /// </summary>
    public class InputTextBox : UserControl
    {
        private readonly Label caption = new Label();
        private readonly TextBox text = new TextBox();
        private readonly Button select = new Button();
        private readonly Label display = new Label();
        private TagSelectMode selectMode;

        public InputTextBox()
        {
            // Starting at "" instead of null matters: GetString gives "" for empty names, and
            // OnLayout and SelectInto compare against "".
            DataColumnName = DisplayColumnName = WinSelectSource = WinSelectKey = "";
            caption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            display.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            select.Text = "...";
            select.Visible = false;
            Controls.AddRange(new Control[] { caption, text, select, display });
            // The result is ignored here; a refused value is replaced by the stored one.
            text.Leave += delegate { Commit(); };
            select.Click += delegate
            {
                if (WinBeforeSelect != null) WinBeforeSelect(this, new WinBeforeSelectEventArgs());
                // Only works when the parent is a DataContainer.
                SelectInto((DataContainer)Parent);
            };
        }

        public event WinBeforeSelectEventHandler WinBeforeSelect;
        public event CheckOutEventHandler CheckOut;

        public string DataCaption
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public string DataText
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        public TagSelectMode SelectMode
        {
            get { return selectMode; }
            set
            {
                selectMode = value;
                select.Visible = value == TagSelectMode.WinSelect;
            }
        }

        public string DataColumnName { get; set; }
        public string DisplayColumnName { get; set; }
        public bool DataAllowBlank { get; set; }
        public TagKeyInType DataKeyInType { get; set; }
        public TagDataType DataType { get; set; }
        public string Expression { get; set; }
        public NumberFormatInfo FormatInt { get; set; }
        public NumberFormatInfo FormatNumber { get; set; }
        public string FormatValue { get; set; }
        public string WinTitle { get; set; }
        public string WinColumnWidth { get; set; }
        public string WinSelectSource { get; set; }
        public string WinOrderKey { get; set; }
        public string WinSelectKey { get; set; }

        internal void ShowValue(string value, string displayText, bool browse)
        {
            text.Text = value;
            display.Text = displayText;
            // AutoCopy fields stay read-only even while editing.
            text.ReadOnly = browse || DataKeyInType == TagKeyInType.AutoCopy;
            select.Enabled = !browse;
        }

        //离开已修改的栏位：CheckOut 通过才写入资料
        internal bool Commit()
        {
            DataContainer container = Parent as DataContainer;
            string value = DataText;
            // No write for a box outside a container, a read-only box or unchanged text; DBNull
            // compares as "". Returning true lets DataPost go on.
            if (container == null || text.ReadOnly || value == container.GetString(DataColumnName)) return true;
            CheckOutEventArgs e = new CheckOutEventArgs();
            if (CheckOut != null) CheckOut(this, e);
            // The text is written as a string whatever DataType says; the indexer then redraws all
            // boxes.
            if (e.ValidDataOK) container[DataColumnName] = value;
            else container.ShowRow();
            return e.ValidDataOK;
        }

        //开窗，选中一笔：WinSelectKey 栏写入 DataColumnName，其余栏写入同名栏位
        internal void SelectInto(DataContainer container)
        {
            ExchTable et = Client.OpenWin(WinTitle, WinColumnWidth, WinSelectSource, WinOrderKey);
            // An empty result means nothing was picked, and the row is left unchanged.
            if (et.Count == 0) return;
            string key = WinSelectKey == "" ? DataColumnName : WinSelectKey;
            foreach (DataColumn col in et.Columns)
            {
                // E.g. WinSelectKey "id" and DataColumnName "sc_prno": the picked id goes into
                // sc_prno, and a picked "name" goes into "name" only if the container has it.
                string name = col.ColumnName == key ? DataColumnName : col.ColumnName;
                if (container.ExchTable.Columns.Contains(name)) container[name] = et.Rows[0][col];
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // E.g. Width 300 with the button and a display column: text 108 wide at x 60, button
            // at 168, display at 194 with width 106.
            int button = SelectMode == TagSelectMode.WinSelect ? 24 : 0;
            int width = DisplayColumnName == "" ? Width - 60 - button : (Width - 60 - button) / 2;
            caption.SetBounds(0, 0, 58, Height);
            text.SetBounds(60, 0, width, Height);
            select.SetBounds(60 + width, 0, button, Height);
            display.SetBounds(62 + width + button, 0, Width - 62 - width - button, Height);
        }
    }
}
