/*
 * Shared enums, the ExchTable passed between forms and data classes, and the BaseForm base class.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Controls;

namespace Obdalin.Framework
{
    /// <summary>
    /// The order matters because WI42Client indexes its move clauses by this integer value.
    /// </summary>
    public enum TagDBMoveMethod { FirstOne, PriorOne, NextOne, LastOne, Move }

    public enum TagEditMode { Browse, Insert, Modify }

    public enum TagSelectMode { None, WinSelect }

    public enum TagKeyInType { KeyIn, AutoCopy }

    public enum TagDataType { String, Date, DateTime }

    public enum TagContainerType { Form, Grid }

    /// <summary>
    /// 画面与数据端之间传递的资料表，KeyList 为键值栏位（逗号分隔）
    /// </summary>
    public class ExchTable : DataTable
    {
        /// <summary>
        /// Column names are split on commas without trimming, so "a, b" looks up the column " b".
        /// </summary>
        public string KeyList = "";

        public int Count
        {
            get { return Rows.Count; }
        }

        //第一笔资料的键值
        public string ValueList(string keyList)
        {
            return Count == 0 ? "" : ValueList(Rows[0], keyList);
        }

        public static string ValueList(DataRow row, string keyList)
        {
            // With keyList "fx_pqno,guid", the row's two values are joined with a comma. DBNull
            // gives an empty part.
            return string.Join(",", keyList.Split(',').Select(k => row[k].ToString()).ToArray());
        }

        public new ExchTable Clone()
        {
            // The cast holds because base.Clone builds the copy through CreateInstance. KeyList is
            // copied by hand since DataTable does not know the field.
            ExchTable et = (ExchTable)base.Clone();
            et.KeyList = KeyList;
            return et;
        }

        protected override DataTable CreateInstance()
        {
            return new ExchTable();
        }
    }

    /// <summary>
    /// 作业画面基类：单头容器、当前明细容器、浏览条件
    /// </summary>
    public class BaseForm : Form
    {
        public DataContainer SelectDataConH { get; set; }
        public DataContainer SelectDataConD { get; set; }
        public string SqlWhere = "";

        //服务器时间 HH:mm:ss
        public string APTimeHMS
        {
            // Server clock, 24-hour.
            get { return APTime.ServerTime("HH24:MI:SS"); }
        }
    }
}
