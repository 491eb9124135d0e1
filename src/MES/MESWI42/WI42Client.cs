/*
 * Reads and writes a repair order: a header in meswi42h and four detail tables, each detail row
 * keyed by guid. Reads go through Read, which tags the returned ExchTable with its key columns.
 * Saves go through Save, which inserts or updates the base table and then re-reads the row from a
 * view so that display columns come back filled. New headers first get a date-prefixed order
 * number in SaveDataH. Repair reopens routing steps of the product's current routing from a given
 * process onward and flags that routing.
 */
using System;
using System.Data;
using System.Linq;
using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Framework;

namespace Obdalin.Forms
{
    /// <summary>
    /// 产品检修作业资料端：读取含显示名称的视图，写入资料表，每笔以 guid 为键
    /// </summary>
    public class WI42Client
    {
        public static readonly WI42Client Instance = new WI42Client();

        //依 TagDBMoveMethod 顺序：首笔、上笔、下笔、末笔、指定
        private static readonly string[] MoveWhere = { "1 = 1 order by fx_pqno", "fx_pqno < @p0 order by fx_pqno desc",
            "fx_pqno > @p0 order by fx_pqno", "1 = 1 order by fx_pqno desc", "fx_pqno = @p0" };

        public ExchTable GetBrowH(string key, TagDBMoveMethod method, string where)
        {
            // The extra condition is wrapped in parentheses so that an "or" inside it stays bound
            // to itself and not to the move clause.
            string filter = string.IsNullOrEmpty(where) ? "" : "(" + where + ") and ";
            ExchTable et = Read("select * from vw_wi42h where " + filter + MoveWhere[(int)method] + " limit 1", "fx_pqno", key);
            return et.Count == 0 ? null : et;
        }

        public ExchTable GetDataH(string key, TagDBMoveMethod method)
        {
            return GetBrowH(key, method, "");
        }

        public ExchTable SaveDataH(ExchTable et)
        {
            // Only new headers get a number; modified rows keep theirs.
            if (et.Rows[0].RowState == DataRowState.Added)
            {
                // The prefix is "FX" plus the server date with its slashes removed.
                string prefix = "FX" + APTime.DateYmd.Replace("/", "");
                object last = Clientlib.ExecuteQuery("select max(fx_pqno) from meswi42h where fx_pqno like @p0", prefix + "%").Rows[0][0];
                // The serial is the digits after the prefix. A maximum ending in 007 gives 8 and
                // so "008"; no order that day gives "001".
                int serial = last == DBNull.Value ? 1 : int.Parse(last.ToString().Substring(prefix.Length)) + 1;
                et.Rows[0]["fx_pqno"] = prefix + serial.ToString("000");
            }
            return Save("meswi42h", "vw_wi42h", et);
        }

        public bool DeleteH(string guid)
        {
            // Builds one delete per detail table, each finding the header's fx_pqno through its
            // guid. They come before the header delete because the subselects need the header row
            // to still exist.
            string sql = string.Concat(new[] { "meswi42d1", "meswi42d2", "meswi42d3", "meswi42d4" }.Select(table =>
                "delete from " + table + " where fx_pqno in (select fx_pqno from meswi42h where guid = @p0); "));
            return Clientlib.ExecuteNonQuery(sql + "delete from meswi42h where guid = @p0", guid) > 0;
        }

        //复制产品该次扫描的不良记录至检修单
        public void Insert(string el_sno, string sc_rcno, string fx_pqno)
        {
            // Parameters are @p0 el_sno, @p1 sc_rcno and @p2 fx_pqno. Each copied row gets a
            // server-generated uuid as its guid.
            Clientlib.ExecuteNonQuery("insert into meswi42d4 (guid, fx_pqno, sc_rcno, bd_no) " +
                "select gen_random_uuid()::text, @p2, sc_rcno, bd_no from messc40d3 where el_sno = @p0 and sc_rcno = @p1", el_sno, sc_rcno, fx_pqno);
        }

        public ExchTable GetDataD1(string fx_pqno)
        {
            return Read("select * from vw_wi42d1 where fx_pqno = @p0 order by bd_no", "guid", fx_pqno);
        }

        public ExchTable GetDataD2(string fx_pqno)
        {
            // D2 reads its base table directly, and SaveDataD2 reads back from the same table.
            return Read("select * from meswi42d2 where fx_pqno = @p0 order by fx_date, fx_time", "guid", fx_pqno);
        }

        public ExchTable GetDataD3(string fx_pqno)
        {
            return Read("select * from vw_wi42d3 where fx_pqno = @p0 order by fx_date, fx_time", "guid", fx_pqno);
        }

        public ExchTable GetDataD4(string fx_pqno)
        {
            // D4 rows come from Insert rather than from a Save method.
            return Read("select * from vw_wi42d4 where fx_pqno = @p0 order by sc_rcno, bd_no", "guid", fx_pqno);
        }

        public ExchTable SaveDataD1(ExchTable et)
        {
            return Save("meswi42d1", "vw_wi42d1", et);
        }

        public ExchTable SaveDataD2(ExchTable et)
        {
            return Save("meswi42d2", "meswi42d2", et);
        }

        public ExchTable SaveDataD3(ExchTable et)
        {
            return Save("meswi42d3", "vw_wi42d3", et);
        }

        public bool DeleteD1(string guid)
        {
            // Returns true only when a row with that guid was removed.
            return Clientlib.ExecuteNonQuery("delete from meswi42d1 where guid = @p0", guid) > 0;
        }

        public bool DeleteD2(string guid)
        {
            return Clientlib.ExecuteNonQuery("delete from meswi42d2 where guid = @p0", guid) > 0;
        }

        public bool DeleteD3(string guid)
        {
            return Clientlib.ExecuteNonQuery("delete from meswi42d3 where guid = @p0", guid) > 0;
        }

        //生产线与工站的作业人员
        public static void GetPaSTNO(string sc_prno, string fx_stno, ref DataContainer container)
        {
            // Only the first matching row is used. With no match, the container's fields are left
            // as they were.
            DataTable dt = Clientlib.ExecuteQuery("select pa_no, pa_name from mespb09h where sc_prno = @p0 and st_no = @p1", sc_prno, fx_stno);
            if (dt.Rows.Count > 0)
            {
                container["pa_no"] = dt.Rows[0]["pa_no"];
                container["pa_name"] = dt.Rows[0]["pa_name"];
            }
        }

        //当前途程自返回制程起的各站改为未执行，途程标为维修
        public bool Repair(string el_sno, string re_pt_no)
        {
            // Sets is_exec to 'N' on every step of the current routing whose integer seq_no is at
            // or after the first step for re_pt_no. With steps 10, 20, 30 and 40 and re_pt_no at
            // 20, steps 20, 30 and 40 reopen. If re_pt_no is not on the routing, the subselect is
            // NULL, no row matches and the method returns false.
            int steps = Clientlib.ExecuteNonQuery("update mesdc04d1 d set is_exec = 'N' from mesdc04h h " +
                "where h.sc_rcno = d.sc_rcno and h.el_sno = @p0 and h.is_current = 'Y' and cast(d.seq_no as int) >= " +
                "(select min(cast(seq_no as int)) from mesdc04d1 where sc_rcno = h.sc_rcno and pt_no = @p1)", el_sno, re_pt_no);
            if (steps > 0)
            {
                // The header is flagged only when some step was reopened.
                Clientlib.ExecuteNonQuery("update mesdc04h set is_repair = 'Y' where el_sno = @p0 and is_current = 'Y'", el_sno);
            }
            return steps > 0;
        }

        private static ExchTable Read(string sql, string keyList, params object[] values)
        {
            // The cast holds because ExecuteQuery always fills an ExchTable.
            ExchTable et = (ExchTable)Clientlib.ExecuteQuery(sql, values);
            et.KeyList = keyList;
            return et;
        }

        //依资料列状态新增或修改，返回自视图读回的那一笔
        private static ExchTable Save(string table, string view, ExchTable et)
        {
            DataRow row = et.Rows[0];
            // Takes the base table's columns, using limit 0 for the schema only, and keeps those
            // also present in et. Columns that exist only in the view are therefore never written.
            string[] columns = Clientlib.ExecuteQuery("select * from " + table + " limit 0").Columns.Cast<DataColumn>()
                .Select(c => c.ColumnName).Where(et.Columns.Contains).ToArray();
            // Placeholders align with columns by index: @p0 for the first column and so on.
            string[] places = columns.Select((c, i) => "@p" + i).ToArray();
            if (row.RowState == DataRowState.Added)
            {
                // The guid is set before values are collected, so it is written when guid is a
                // table column.
                row["guid"] = Guid.NewGuid().ToString();
                Clientlib.ExecuteNonQuery("insert into " + table + " (" + string.Join(", ", columns) + ") values (" + string.Join(", ", places) + ")",
                    columns.Select(c => row[c]).ToArray());
            }
            else
            {
                // The guid parameter comes after the column values. With three columns the SQL is
                // "set a = @p0, b = @p1, c = @p2 where guid = @p3".
                Clientlib.ExecuteNonQuery("update " + table + " set " + string.Join(", ", columns.Select((c, i) => c + " = " + places[i])) + " where guid = @p" + columns.Length,
                    columns.Select(c => row[c]).Concat(new[] { row["guid"] }).ToArray());
            }
            // Re-reads from the view to pick up joined display columns and keeps the caller's
            // KeyList. Returns null if the view does not show the row.
            ExchTable saved = Read("select * from " + view + " where guid = @p0", et.KeyList, row["guid"]);
            return saved.Count == 0 ? null : saved;
        }
    }
}
