/*
 * Runs SQL against PostgreSQL through Npgsql, opening a fresh connection from the "MES" connection
 * string per call and binding values by position as p0, p1 and so on. APTime asks the database for
 * the time, so dates come from the server clock and not the client's. Client offers a modal
 * pick-list that returns the chosen row as an ExchTable. It also records a form's named controls
 * into sysformcontrols.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Npgsql;
using Obdalin.Controls;
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    /// <summary>
    /// 数据库存取，参数依序为 @p0、@p1……
    /// </summary>
    public static class Clientlib
    {
        /// <summary>
        /// Read once when the class is first used. A missing "MES" entry makes that first use fail.
        /// </summary>
        private static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["MES"].ConnectionString;

        public static DataTable ExecuteQuery(string sql, params object[] values)
        {
            // Always fills an ExchTable, so callers can cast the DataTable result back.
            ExchTable dt = new ExchTable();
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(Command(conn, sql, values)))
            {
                // Fill opens the closed connection itself and closes it again afterwards.
                da.Fill(dt);
            }
            return dt;
        }

        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                conn.Open();
                // Returns the affected row count that the driver reports.
                return Command(conn, sql, values).ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                // Names lack the "@" but match the @p0 placeholders. A null value is sent as
                // DBNull.Value so it binds as SQL NULL.
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }
    }

    public static class APTime
    {
        //服务器日期 yyyy/MM/dd
        public static string DateYmd
        {
            // Uses a PostgreSQL to_char pattern. The result looks like yyyy/MM/dd, and SaveDataH
            // strips the slashes.
            get { return ServerTime("YYYY/MM/DD"); }
        }

        public static string ServerTime(string format)
        {
            // The format must be a to_char pattern, not a .NET one.
            return Clientlib.ExecuteQuery("select to_char(now(), @p0)", format).Rows[0][0].ToString();
        }
    }

    public static class Client
    {
        /// <summary>
        /// 开窗选择：titles、widths 逗号分隔，返回选中的一笔（未选则 Count 为 0）
        /// </summary>
        public static ExchTable OpenWin(string titles, string widths, string sql, string orderKey)
        {
            // The order clause is appended to sql, so sql must not already end in its own order or
            // limit clause.
            ExchTable source = (ExchTable)Clientlib.ExecuteQuery(sql + " order by " + orderKey);
            // Clone copies only the schema, so picked stays empty unless a row is imported, and
            // callers test Count.
            ExchTable picked = source.Clone();
            using (Form win = new Form())
            {
                DataGridView grid = new DataGridView();
                Button ok = new Button();
                win.Text = "开窗选择";
                win.Size = new System.Drawing.Size(480, 360);
                win.StartPosition = FormStartPosition.CenterParent;
                win.AcceptButton = ok;
                grid.Name = "grdWin";
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.RowHeadersVisible = false;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.DataSource = source;
                ok.Name = "btnOK";
                ok.Text = "确定";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                // Header clicks give RowIndex -1 and are ignored.
                grid.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
                {
                    if (e.RowIndex >= 0) win.DialogResult = DialogResult.OK;
                };
                win.Controls.Add(grid);
                win.Controls.Add(ok);
                // Headers are set on Load because the grid generates its columns from DataSource
                // only once the form is shown. Columns beyond the titles keep their names. A width
                // that is not a number makes int.Parse throw.
                win.Load += delegate
                {
                    string[] title = titles.Split(','), width = widths.Split(',');
                    for (int i = 0; i < grid.Columns.Count && i < title.Length; i++)
                    {
                        grid.Columns[i].HeaderText = title[i];
                        if (i < width.Length) grid.Columns[i].Width = int.Parse(width[i]);
                    }
                };
                // CurrentRow is null when the query returned no rows, and then nothing is
                // imported.
                if (win.ShowDialog() == DialogResult.OK && grid.CurrentRow != null)
                {
                    picked.ImportRow(((DataRowView)grid.CurrentRow.DataBoundItem).Row);
                }
            }
            return picked;
        }

        /// <summary>
        /// 将画面上有名称的控件记入系统档（已记录者略过）
        /// </summary>
        public static void WriteFormControls(Type type, Form form)
        {
            foreach (Control c in AllControls(form))
            {
                InputTextBox box = c as InputTextBox;
                // InputTextBox controls record their DataCaption; all others record Text.
                string text = box != null ? box.DataCaption : c.Text;
                // The not-exists guard keeps the first text stored for each form and control pair,
                // so later calls never overwrite it.
                Clientlib.ExecuteNonQuery("insert into sysformcontrols (fm_name, ct_name, ct_text) select @p0, @p1, @p2 " +
                    "where not exists (select 1 from sysformcontrols where fm_name = @p0 and ct_name = @p1)", type.Name, c.Name, text);
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // Unnamed controls are skipped, but their children are still walked.
                if (c.Name != "") yield return c;
                foreach (Control child in AllControls(c)) yield return child;
            }
        }
    }
}
