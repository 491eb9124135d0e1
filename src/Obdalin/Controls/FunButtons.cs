/*
 * Builds the toolbar from a FunbarRange and carries out its commands. Each character of Flags
 * turns on one numbered standard button, and numbers 17 and 18 become drop-down menus built from
 * QueryMenus and OtherMenus. A click on a plain button calls Act. Act acts on the BaseForm's
 * header or detail DataContainer, reloads the detail after header changes and then sets IsEdit.
 * IsEdit allows only save and cancel while any container is editing.
 */
using System;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 功能键设定：flags 第 i 位为 1 时显示第 i 个标准按钮；选单字串为 "键,标题,可用;" 重复
    /// </summary>
    public class FunbarRange
    {
        public string Caption, Flags, OtherMenus, PrintMenus, QueryMenus;

        public FunbarRange(string caption, string flags, string otherMenus, string printMenus, string queryMenus)
        {
            Caption = caption;
            Flags = flags;
            OtherMenus = otherMenus;
            PrintMenus = printMenus;
            QueryMenus = queryMenus;
        }
    }

    /// <summary>
    /// 工具列：单头按钮作用于 SelectDataConH，明细按钮作用于 SelectDataConD，保存/取消作用于编辑中的容器
    /// </summary>
    public class FunButtons : ToolStrip
    {
        /// <summary>
        /// Index i holds button number i + 1; empty captions (numbers 9 to 12, 19 and 20) are never
        /// shown, even when flagged.
        /// </summary>
        private static readonly string[] Captions = { "新增", "修改", "删除", "保存", "取消", "明细新增", "明细修改", "明细删除",
            "", "", "", "", "首笔", "上笔", "下笔", "末笔", "查询", "其他", "", "", "离开" };
        private FunbarRange range;
        private bool isEdit;

        public string Caption { get; set; }

        public event FunMenusEventHandler MenuQueryClick;
        public event FunMenusEventHandler MenuOtherClick;

        public FunbarRange EditFunButton
        {
            get { return range; }
            set
            {
                range = value;
                Items.Clear();
                // Stops at the shorter of Captions and Flags; e.g. Flags "1101" shows buttons 1, 2
                // and 4 only.
                for (int i = 0; i < Captions.Length && i < value.Flags.Length; i++)
                {
                    // Declared inside the loop, so each click handler captures its own number.
                    int n = i + 1;
                    if (value.Flags[i] != '1' || Captions[i] == "") continue;
                    ToolStripItem item = new ToolStripButton(Captions[i]);
                    if (n == 17 || n == 18) item = Menu(Captions[i], n == 17 ? value.QueryMenus : value.OtherMenus, n);
                    else item.Click += delegate { Act(n); };
                    // IsEdit reads the number back from Tag.
                    item.Tag = n;
                    Items.Add(item);
                }
                // Applies the current edit state to the newly built items.
                IsEdit = isEdit;
            }
        }

        //编辑中只开放保存、取消
        public bool IsEdit
        {
            get { return isEdit; }
            set
            {
                isEdit = value;
                foreach (ToolStripItem item in Items)
                {
                    int n = (int)item.Tag;
                    // Enabled exactly when "is save or cancel" equals editing: while editing only
                    // 4 and 5, in browse mode every other button.
                    item.Enabled = (n == 4 || n == 5) == value;
                }
            }
        }

        private ToolStripDropDownButton Menu(string caption, string menus, int n)
        {
            ToolStripDropDownButton menu = new ToolStripDropDownButton(caption);
            foreach (string menuText in menus.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each entry must have three comma parts, e.g. "Q1,Find,true" gives an enabled
                // item that passes key "Q1".
                string[] part = menuText.Split(',');
                ToolStripItem menuItem = menu.DropDownItems.Add(part[1]);
                // bool.Parse accepts only "true" or "false", in any letter case.
                menuItem.Enabled = bool.Parse(part[2]);
                menuItem.Click += delegate
                {
                    FunMenusEventArgs e = new FunMenusEventArgs();
                    e.MenuKey = part[0];
                    // The handler is read at click time, so subscriptions made after the menu was
                    // built still fire.
                    FunMenusEventHandler handler = n == 17 ? MenuQueryClick : MenuOtherClick;
                    if (handler != null) handler(this, e);
                };
            }
            return menu;
        }

        private void Act(int n)
        {
            BaseForm form = (BaseForm)FindForm();
            DataContainer h = form.SelectDataConH, d = form.SelectDataConD;
            // Save and cancel go to the header while it is editing, and otherwise to the detail.
            DataContainer edit = h.DataEditMode != TagEditMode.Browse ? h : d;
            switch (n)
            {
                case 1: h.DataAdd(); break;
                case 2: h.DataModify(); break;
                case 3: h.DataDelete(); break;
                case 4: edit.DataPost(); break;
                case 5: edit.DataCancel(); break;
                case 6: d.DataAdd(); break;
                case 7: d.DataModify(); break;
                case 8: d.DataDelete(); break;
                // Buttons 13 to 16 pass TagDBMoveMethod values 0 to 3, e.g. button 15 passes 2.
                case 13: case 14: case 15: case 16: h.DBMove((TagDBMoveMethod)(n - 13)); break;
                // Returns before the reload and the IsEdit update, because the form is closing.
                case 21: form.Close(); return;
            }
            //单头新增、保存、取消后明细随之重载
            if (n == 1 || edit == h && (n == 4 || n == 5)) d.DBMove(TagDBMoveMethod.FirstOne);
            // Computed from both containers after every action, so a refused save leaves the
            // toolbar in edit state.
            IsEdit = h.DataEditMode != TagEditMode.Browse || d.DataEditMode != TagEditMode.Browse;
        }
    }
}
