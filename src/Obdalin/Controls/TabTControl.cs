/*
 * A detail tab control that refuses to change pages while the current detail container is not
 * browsing. After a change it makes the new page's DataContainer the form's SelectDataConD and
 * loads that container's first record.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    /// <summary>
    /// 明细页签：选中页的资料容器成为画面的 SelectDataConD 并载入
    /// </summary>
    public class TabTControl : TabControl
    {
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            BaseForm form = FindForm() as BaseForm;
            // Cancelled while inserting or modifying, so the edit stays on the visible page.
            if (form != null && form.SelectDataConD.DataEditMode != TagEditMode.Browse) e.Cancel = true;
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            BaseForm form = FindForm() as BaseForm;
            if (form == null || SelectedTab == null) return;
            // With several containers on one page, each is loaded and the last becomes
            // SelectDataConD.
            foreach (DataContainer container in SelectedTab.Controls.OfType<DataContainer>())
            {
                form.SelectDataConD = container;
                container.DBMove(TagDBMoveMethod.FirstOne);
            }
        }
    }
}
