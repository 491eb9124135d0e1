/*
 * Drives the WI42B form through its real controls against a database rebuilt for each test. A
 * WinForms timer polls for modal dialogs and answers them from a queue: message boxes take a
 * DialogResult, and pick windows take a first-column value, or null to pick nothing. Helpers press
 * toolbar buttons and menu items, type and leave fields, switch tabs and double-click grid cells.
 * Results are checked both in the controls and by SQL. Test parallelization is off because every
 * test rebuilds the same schema and opens a form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WI42B.Tests
{
    /// <summary>
    /// 经由真实画面操作：测试资料库每次重建为 db/schema.sql + db/sample.sql
    /// </summary>
    public class WI42BTests : IDisposable
    {
        private readonly Obdalin.Forms.WI42B form;
        private readonly Timer timer = new Timer();
        /// <summary>
        /// Consumed one per dialog, in the order the dialogs appear.
        /// </summary>
        private readonly Queue<object> answers = new Queue<object>();
        /// <summary>
        /// Message box texts in the order they were shown.
        /// </summary>
        private readonly List<string> said = new List<string>();
        /// <summary>
        /// Keeps a dialog that is still closing from being answered twice.
        /// </summary>
        private Form answered;

        public WI42BTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Drops and recreates the public schema, then runs the two scripts copied next to the
            // test assembly.
            Clientlib.ExecuteNonQuery("drop schema public cascade; create schema public; " +
                File.ReadAllText(Path.Combine(dir, "schema.sql")) + File.ReadAllText(Path.Combine(dir, "sample.sql")));
            timer.Interval = 50;
            timer.Tick += delegate { AnswerDialog(); };
            // Started before the form exists so dialogs raised while it loads are answered too;
            // modal dialogs pump messages, so ticks keep firing while one is open.
            timer.Start();
            form = new Obdalin.Forms.WI42B();
            form.Show();
        }

        public void Dispose()
        {
            timer.Dispose();
            form.Close();
        }

        //依序回应弹出的对话框：讯息框记下讯息并以 DialogResult 回应；开窗选第一栏为该值的一笔，null 则不选关闭
        private void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            // Does nothing while no dialog is open, the last one is still closing or no answer is
            // queued.
            if (dialog == null || dialog == answered || answers.Count == 0) return;
            answered = dialog;
            object answer = answers.Dequeue();
            // Message boxes are recognised by a private msgbox_text field, read through
            // reflection.
            FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (message != null)
            {
                said.Add((string)message.GetValue(dialog));
                // Setting DialogResult closes the modal form.
                dialog.DialogResult = (DialogResult)answer;
                return;
            }
            DataGridView grid = (DataGridView)dialog.Controls.Find("grdWin", false)[0];
            // Selects the row whose first cell equals the queued value; with no match the window
            // is cancelled.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Equals(r.Cells[0].Value, answer));
            if (row != null) grid.CurrentCell = row.Cells[0];
            dialog.DialogResult = row != null ? DialogResult.OK : DialogResult.Cancel;
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private void Press(string caption)
        {
            Find<FunButtons>("funButtons1").Items.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
        }

        private string Text(string box)
        {
            return Find<InputTextBox>(box).DataText;
        }

        private DataTable Sql(string sql)
        {
            return Clientlib.ExecuteQuery(sql);
        }

        //在栏位输入后离开
        private void Type(string box, string value)
        {
            TextBox text = Find<InputTextBox>(box).Controls.OfType<TextBox>().First();
            text.Focus();
            text.Text = value;
            // Moving focus to another field raises Leave, so Commit runs; DoEvents processes the
            // queued focus messages.
            Find<InputTextBox>("txhPQ_TIME").Controls.OfType<TextBox>().First().Focus();
            Application.DoEvents();
        }

        private DataGridView Grid(string name)
        {
            return Find<DataGridViews>(name);
        }

        //表格编辑中双击储存格（进入该格编辑）开窗
        private void DoubleClick(string grid, int row, string column)
        {
            DataGridView view = Grid(grid);
            view.CurrentCell = view.Rows[row].Cells[column];
            // The cell is put into edit mode first, as a real double-click on an editable cell
            // would.
            view.BeginEdit(false);
            // OnCellDoubleClick is protected, so it is invoked through reflection to raise
            // CellDoubleClick.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns[column].Index, row) });
        }

        private void Tab(int index)
        {
            Find<TabControl>("WI42BTAB").SelectedIndex = index;
            // Lets the tab change handlers run before the test checks results.
            Application.DoEvents();
        }

        private void Menu(string caption)
        {
            Find<FunButtons>("funButtons1").Items.OfType<ToolStripDropDownButton>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                .First(i => i.Text == caption).PerformClick();
        }

        private string[] Route(string sc_rcno)
        {
            // Per-step is_exec flags in seq_no order, with the header's is_repair flag appended
            // last.
            return Sql("select is_exec from mesdc04d1 where sc_rcno = '" + sc_rcno + "' order by seq_no").Rows.Cast<DataRow>()
                .Select(r => r[0].ToString()).Concat(Sql("select is_repair from mesdc04h where sc_rcno = '" + sc_rcno + "'").Rows.Cast<DataRow>()
                .Select(r => r[0].ToString())).ToArray();
        }

        [Fact]
        public void StartShowsFirstOrderWithItsDefectsAndRecordsControlsOnce()
        {
            Assert.Equal("FX20261201001", Text("txhPQ_FXNO"));
            Assert.Equal("SN001", Text("txhEL_SNO"));
            Assert.Equal("主板A", Text("txhR_EL_SNO"));
            Assert.Equal(2, Grid("grdWI42D1").Rows.Count);
            // A second form's load must not add duplicate control records; Single throws if it
            // did.
            new Obdalin.Forms.WI42B().Dispose();
            DataTable controls = Sql("select ct_text from sysformcontrols where fm_name = 'WI42B' and ct_name = 'txhEL_SNO'");
            Assert.Equal("产品序号", controls.Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void NavigationMovesThroughOrdersAndStaysPastEitherEnd()
        {
            Press("下笔");
            Assert.Equal("FX20261202001", Text("txhPQ_FXNO"));
            Assert.Equal("B03", Grid("grdWI42D1").Rows[0].Cells["bd_no"].Value);
            // A second press at the last order keeps it, as do first-then-previous and
            // last-then-previous presses.
            Press("下笔");
            Assert.Equal("FX20261202001", Text("txhPQ_FXNO"));
            Press("首笔");
            Press("上笔");
            Assert.Equal("FX20261201001", Text("txhPQ_FXNO"));
            Press("末笔");
            Press("上笔");
            Assert.Equal("FX20261201001", Text("txhPQ_FXNO"));
        }

        [Fact]
        public void TabSwitchLoadsThatTabForTheCurrentOrder()
        {
            Tab(3);
            Assert.Same(Find<DataContainer>("dataWI42D4"), form.SelectDataConD);
            Assert.Equal(new object[] { "短路", "虚焊" }, Grid("grdWI42D4").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["r_bd_no"].Value));
            // Adding a row on this tab leaves the row count at 2.
            Press("明细新增");
            Assert.Equal(2, Grid("grdWI42D4").Rows.Count);
            // Moving to the next order reloads this tab for that order.
            Press("下笔");
            Assert.Equal("外观不良", Grid("grdWI42D4").Rows.Cast<DataGridViewRow>().Single().Cells["r_bd_no"].Value);
        }

        [Fact]
        public void NewOrderIsSavedWithItsNumberAndCopiedScans()
        {
            Press("新增");
            Assert.Equal(0, Grid("grdWI42D1").Rows.Count);
            Assert.Equal(APTime.DateYmd, Text("txhCK_DATE"));
            // The serial fills the element number as soon as the field is left.
            Type("txhEL_SNO", "SN003");
            Assert.Equal("EL100", Text("txhEL_NO"));
            answers.Enqueue("L02");
            Find<InputTextBox>("txhSC_PRNO").Controls.OfType<Button>().First().PerformClick();
            Assert.Equal("二线", Find<DataContainer>("dataWI42H")["r_sc_prno"]);
            Type("txhFX_PT_NO", "P90");
            Type("txhPT_NO", "P02");
            Press("保存");
            // The saved number is "FX", the date without slashes and "001".
            string fx_pqno = "FX" + APTime.DateYmd.Replace("/", "") + "001";
            Assert.Equal(fx_pqno, Text("txhPQ_FXNO"));
            Assert.Equal(Obdalin.Framework.TagEditMode.Browse, TagEditModeOf("dataWI42H"));
            DataRow saved = Sql("select * from vw_wi42h where fx_pqno = '" + fx_pqno + "'").Rows[0];
            Assert.Equal(new object[] { "SN003", "L02", "二线", "P02" }, new[] { saved["el_sno"], saved["sc_prno"], saved["r_sc_prno"], saved["pt_no"] });
            // Rows 'B01' and 'B03' come from sc_rcno '2' and show that defect records were copied
            // into the new order.
            Assert.Equal(new object[] { "B01", "B03" }, Sql("select bd_no from meswi42d4 where fx_pqno = '" + fx_pqno + "' and sc_rcno = '2' order by bd_no")
                .Rows.Cast<DataRow>().Select(r => r[0]));
        }

        private Obdalin.Framework.TagEditMode TagEditModeOf(string container)
        {
            return Find<DataContainer>(container).DataEditMode;
        }

        [Fact]
        public void BadSerialIsRefused()
        {
            Press("新增");
            answers.Enqueue(DialogResult.OK);
            // SN001 already belongs to the first order, so it is refused with a message and the
            // field is cleared.
            Type("txhEL_SNO", "SN001");
            Assert.Equal(new[] { "错误条码!" }, said);
            Assert.Equal("", Text("txhEL_SNO"));
        }

        [Fact]
        public void EmptyRequiredFieldStopsTheSave()
        {
            Press("新增");
            Type("txhFX_PT_NO", "P90");
            Type("txhPT_NO", "P02");
            answers.Enqueue(DialogResult.OK);
            Press("保存");
            // No production line was picked, so the save stops with its caption in the message,
            // stays in Insert mode and writes no row.
            Assert.Equal(new[] { "生 产 线 不能为空!" }, said);
            Assert.Equal(Obdalin.Framework.TagEditMode.Insert, TagEditModeOf("dataWI42H"));
            Assert.Equal(2L, Sql("select count(*) from meswi42h").Rows[0][0]);
        }

        [Fact]
        public void ModifiedOrderIsUpdated()
        {
            Press("修改");
            Type("txhPT_NO", "P03");
            Press("保存");
            Assert.Equal("P03", Sql("select pt_no from meswi42h where guid = 'h1'").Rows[0][0]);
            Assert.Equal(Obdalin.Framework.TagEditMode.Browse, TagEditModeOf("dataWI42H"));
        }

        [Fact]
        public void CancelledNewOrderShowsTheOrderAsItWas()
        {
            Press("新增");
            Type("txhEL_SNO", "SN003");
            // Cancel rejects the new row, so the order shown before it comes back with its grid.
            Press("取消");
            Assert.Equal("FX20261201001", Text("txhPQ_FXNO"));
            Assert.Equal("SN001", Text("txhEL_SNO"));
            Assert.Equal(2, Grid("grdWI42D1").Rows.Count);
            Assert.Equal(2L, Sql("select count(*) from meswi42h").Rows[0][0]);
        }

        [Fact]
        public void DeletedOrderGoesWithItsRowsAndTheFirstOrderShows()
        {
            Press("下笔");
            Press("删除");
            // After the delete the first order is shown, and the header and its detail rows are
            // gone from the database.
            Assert.Equal("FX20261201001", Text("txhPQ_FXNO"));
            Assert.Equal(0L, Sql("select (select count(*) from meswi42h where guid = 'h2') + (select count(*) from meswi42d1 where fx_pqno = 'FX20261202001')" +
                " + (select count(*) from meswi42d4 where fx_pqno = 'FX20261202001')").Rows[0][0]);
        }

        [Fact]
        public void DefectRowIsAddedChangedAndDeleted()
        {
            Press("明细新增");
            answers.Enqueue("B02");
            // The new row comes after the two existing ones, so its index is 2.
            DoubleClick("grdWI42D1", 2, "bd_no");
            answers.Enqueue("P01");
            DoubleClick("grdWI42D1", 2, "pt_no");
            Press("保存");
            DataRow saved = Sql("select * from vw_wi42d1 where fx_pqno = 'FX20261201001' and pt_no = 'P01'").Rows[0];
            Assert.Equal("虚焊", saved["r_bd_no"]);
            // The guid stored by the save was written back into the container's row.
            Assert.Equal(saved["guid"], Find<DataContainer>("dataWI42D1")["guid"]);

            Press("明细修改");
            answers.Enqueue("B01");
            DoubleClick("grdWI42D1", 2, "bd_no");
            Press("保存");
            Assert.Equal("B01", Sql("select bd_no from meswi42d1 where guid = '" + saved["guid"] + "'").Rows[0][0]);

            Press("明细删除");
            Assert.Equal(0, Sql("select * from meswi42d1 where guid = '" + saved["guid"] + "'").Rows.Count);
            Assert.Equal(2, Grid("grdWI42D1").Rows.Count);
        }

        [Fact]
        public void IssueRowIsAddedChangedAndDeleted()
        {
            Tab(1);
            DataGridView grid = Grid("grdWI42D2");
            Assert.True(grid.ReadOnly);
            Press("明细新增");
            // A new issue row starts with today's date.
            Assert.Equal(APTime.DateYmd, grid.CurrentRow.Cells["fx_date"].Value);
            grid.CurrentRow.Cells["el_no"].Value = "EL901";
            grid.CurrentCell = grid.CurrentRow.Cells["fx_qty"];
            grid.BeginEdit(false);
            grid.EditingControl.Text = "abc";
            Press("保存");
            // "abc" cannot be committed to the quantity cell, so the save stops and the row stays
            // in Insert mode.
            Assert.Equal(Obdalin.Framework.TagEditMode.Insert, TagEditModeOf("dataWI42D2"));
            grid.EditingControl.Text = "2";
            Press("保存");
            Assert.Equal(2m, Sql("select fx_qty from meswi42d2 where el_no = 'EL901'").Rows[0][0]);

            Press("明细修改");
            grid.CurrentRow.Cells["fx_qty"].Value = 3m;
            Press("保存");
            Assert.Equal(3m, Sql("select fx_qty from meswi42d2 where el_no = 'EL901'").Rows[0][0]);

            Press("明细删除");
            Assert.Equal(0, Sql("select * from meswi42d2 where el_no = 'EL901'").Rows.Count);
        }

        [Fact]
        public void RepairRecordIsAddedWithTheStationPersonChangedAndDeleted()
        {
            Press("下笔");
            Tab(2);
            Press("明细新增");
            DataContainer d3 = Find<DataContainer>("dataWI42D3");
            // A new repair record starts with the person assigned to the station.
            Assert.Equal("李四", d3["pa_name"]);
            Press("保存");
            string guid = d3.GetString("guid");
            Assert.Equal("A002", Sql("select pa_no from meswi42d3 where guid = '" + guid + "'").Rows[0][0]);

            Press("明细修改");
            answers.Enqueue("A001");
            DoubleClick("grdWI42D3", 0, "pa_no");
            Press("保存");
            Assert.Equal("张三", Sql("select pa_name from vw_wi42d3 where guid = '" + guid + "'").Rows[0][0]);

            Press("明细删除");
            Assert.Equal(0, Sql("select * from meswi42d3 where guid = '" + guid + "'").Rows.Count);
        }

        [Fact]
        public void QueryShowsThePickedOrder()
        {
            // A null answer cancels the pick window, so the shown order stays.
            answers.Enqueue(null);
            Menu("单据查询");
            Assert.Equal("FX20261201001", Text("txhPQ_FXNO"));
            answers.Enqueue("FX20261202001");
            Menu("单据查询");
            Assert.Equal("FX20261202001", Text("txhPQ_FXNO"));
            Assert.Equal("B03", Grid("grdWI42D1").Rows[0].Cells["bd_no"].Value);
        }

        [Fact]
        public void ReworkResetsTheRouteFromTheReturnProcess()
        {
            // Cancelling the first prompt leaves the route unchanged.
            answers.Enqueue(DialogResult.Cancel);
            Menu("返工");
            Assert.Equal(new[] { "Y", "Y", "Y", "N" }, Route("R001"));
            answers.Enqueue(DialogResult.OK);
            answers.Enqueue(DialogResult.OK);
            // The two OKs answer a prompt that names the process and then the completion message.
            Menu("返工");
            Assert.Contains("测试", said[1]);
            Assert.Equal("維修返工完成", said[2]);
            // The step before the return process keeps Y, the later steps reset to N, and the
            // repair flag becomes Y.
            Assert.Equal(new[] { "Y", "N", "N", "Y" }, Route("R001"));
        }

        [Fact]
        public void ReworkToAProcessNeverPassedChangesNothing()
        {
            Clientlib.ExecuteNonQuery("update meswi42h set re_pt_no = 'P90' where guid = 'h1'");
            // Reloads the first order so that the direct update is read.
            Press("首笔");
            answers.Enqueue(DialogResult.OK);
            Menu("返工");
            // P90 is not in the route, so only a message is shown and the route stays unchanged.
            Assert.Equal(new[] { "该条码无此工序或未扫描过" }, said);
            Assert.Equal(new[] { "Y", "Y", "Y", "N" }, Route("R001"));
        }
    }
}
