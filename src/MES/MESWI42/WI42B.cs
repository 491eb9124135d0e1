/*
 * A WinForms repair-order screen with a header container, three editable detail containers and a
 * read-only scan list, all keyed by the header's fx_pqno. Loading a header row replaces its table
 * through WI42Client and then moves the active detail container to its first row, and each detail
 * load reads fx_pqno from the current header row. Saves and deletes go through WI42Client first,
 * and the local row changes only on success. Lookup handlers rewrite a field's select query just
 * before its pick window opens, narrowing the choices to the product serial that was entered. A
 * toolbar query reloads a chosen order, and a toolbar action sends a serial back to a chosen
 * process step.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.Forms
{
    public partial class WI42B : BaseForm
    {
        public WI42B()
        {
            InitializeComponent();

            // The header and the first detail container are set as the form's selected pair; the
            // load and query handlers later move SelectDataConD, so that is the detail reset
            // whenever the header changes.
            this.SelectDataConH = dataWI42H;
            this.SelectDataConD = dataWI42D1;

            Client.WriteFormControls(typeof(WI42B), this);


            // Grid lookups for D1 and D3 are wired here, not in the designer; D2 has no lookup
            // handler, and D4 gets only a load handler, so this form never saves or deletes D4.
            grdWI42D1.WinBeforeSelect += new dgWinBeforeSelectEventHandler(grdWI42D1_WinBeforeSelect);
            grdWI42D3.WinBeforeSelect += new dgWinBeforeSelectEventHandler(grdWI42D3_WinBeforeSelect);
            
            funButtons1.MenuQueryClick += new FunMenusEventHandler(funButtons1_MenuQueryClick);
            funButtons1.MenuOtherClick += new FunMenusEventHandler(funButtons1_MenuOtherClick);

            dataWI42H.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataWI42H_BeforeDataDelete);
            dataWI42H.BeforeAction += new BeforeActionEventHandler(dataWI42H_BeforeAction);
            dataWI42H.AfterDataDelete += new AfterDataDeleteEventHandler(dataWI42H_AfterDataDelete);
            dataWI42H.LoadBlock += new LoadBlockEventHandler(dataWI42H_LoadBlock);
            dataWI42H.CancelEdit += new CancelEditEventHandler(dataWI42H_CancelEdit);
            dataWI42H.SaveRow += new SaveRowEventHandler(dataWI42H_SaveRow);

            dataWI42D1.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataWI42D1_BeforeDataDelete);
            dataWI42D1.BeforeAction += new BeforeActionEventHandler(dataWI42D1_BeforeAction);
            dataWI42D1.LoadBlock += new LoadBlockEventHandler(dataWI42D1_LoadBlock);
            dataWI42D1.SaveRow += new SaveRowEventHandler(dataWI42D1_SaveRow);

            dataWI42D2.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataWI42D2_BeforeDataDelete);
            dataWI42D2.BeforeAction += new BeforeActionEventHandler(dataWI42D2_BeforeAction);
            dataWI42D2.LoadBlock += new LoadBlockEventHandler(dataWI42D2_LoadBlock);
            dataWI42D2.SaveRow += new SaveRowEventHandler(dataWI42D2_SaveRow);

            dataWI42D3.BeforeDataDelete += new BeforeDataDeleteEventHandler(dataWI42D3_BeforeDataDelete);
            dataWI42D3.BeforeAction += new BeforeActionEventHandler(dataWI42D3_BeforeAction);
            dataWI42D3.LoadBlock += new LoadBlockEventHandler(dataWI42D3_LoadBlock);
            dataWI42D3.SaveRow += new SaveRowEventHandler(dataWI42D3_SaveRow);

            dataWI42D4.LoadBlock += new LoadBlockEventHandler(dataWI42D4_LoadBlock);
            // The first header move comes after every handler is attached, so the load handlers
            // are already in place when the form fetches its first record.
            dataWI42H.DBMove(TagDBMoveMethod.FirstOne);


        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null input is returned as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

 #region DATAWI42H……………

        /// <summary>
        /// A new header row gets the current date and time as its repair-request stamp; an existing
        /// row keeps its stored values.
        /// </summary>
        private void dataWI42H_BeforeAction(object sender, BeforeActionEventArgs e)
        {

            if (dataWI42H.DataEditMode == TagEditMode.Insert)
            {
                dataWI42H["pq_date"] = APTime.DateYmd;
                dataWI42H["pq_time"] = this.APTimeHMS;
            }
        }

        private void dataWI42H_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            // The container turns the move request into a key string, and the server returns the
            // matching block, filtered by the form's SqlWhere; a null result leaves the current
            // data in place.
            string keyvalue = dataWI42H.DBMoveKeys(e);
            ExchTable et = WI42Client.Instance.GetBrowH(keyvalue, e.LoadMethod,this.SqlWhere);
            if (et != null)
            {
                dataWI42H.ExchTable = et;
                this.SelectDataConD.DBMove(TagDBMoveMethod.FirstOne);
            }
        }

        private void dataWI42H_SaveRow(object sender, SaveRowEventArgs e)
        {

            // The packed row goes to the server first, and the local row is committed with the
            // returned table only if that result is non-null.
            ExchTable et = WI42Client.Instance.SaveDataH(dataWI42H.PackRow());
            
            if (et != null)
            {
                // The mode is read before DataSave, so the switch acts on the kind of save that
                // just ran.
                TagEditMode editmode = dataWI42H.DataEditMode;
                dataWI42H.DataSave(et);
                switch (editmode)
                {
                    case TagEditMode.Insert:
                    
                        string el_sno = dataWI42H["el_sno"].ToString();
                        string fx_pqno = dataWI42H["fx_pqno"].ToString();
                        // On a first save, the highest numeric sc_rcno recorded for this serial in
                        // messc40d3 is compared with the highest one held in meswi42d4 for any
                        // repair order of the same serial.
                        string wisql1 = "select max(cast(sc_rcno as int)) sc_rcno from messc40d3 where el_sno = '" + SqlEscape(el_sno) + "'";
                        DataTable winfo1 = Clientlib.ExecuteQuery(wisql1);
                        if (winfo1.Rows.Count > 0)
                        {
                            string sc_rcno = winfo1.Rows[0]["sc_rcno"].ToString();
                            string sc_rcno1 = "";
                            string wisql2 = "select max(cast(sc_rcno as int)) sc_rcno from meswi42d4 where fx_pqno in (select fx_pqno from meswi42h where el_sno = '" + SqlEscape(el_sno) + "')";
                            DataTable winfo2 = Clientlib.ExecuteQuery(wisql2);
                            if (winfo2.Rows.Count > 0)
                            {
                                sc_rcno1 = winfo2.Rows[0]["sc_rcno"].ToString();
                            }

                            // A history row is written only when the two maxima differ; for
                            // example "5" against "3" inserts with sc_rcno 5. A maximum with no
                            // matching rows reads as an empty string, and sc_rcno1 also starts
                            // empty, so two missing maxima compare equal and nothing is inserted.
                            if (sc_rcno != sc_rcno1)
                            {
                                WI42Client.Instance.Insert(el_sno, sc_rcno,fx_pqno);  //插入产品履历档
                            }
                        }

                        break;
                    case TagEditMode.Modify:
                        break;

                }
            }

        }

        private void dataWI42H_CancelEdit(object sender, CancelEditEventArgs e)
        {
            // Cancelling a header that was never saved also undoes the pending change in the
            // active detail container.
            if (dataWI42H.DataEditMode == TagEditMode.Insert)
            {
                this.SelectDataConD.DataUndo();
            }

        }

        public void dataWI42H_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            // The row's guid is the delete key; if the server reports failure, the local delete is
            // cancelled.
            string guid = dataWI42H["guid"].ToString();           
            e.CancelDelete = !WI42Client.Instance.DeleteH(guid);
        }

        //删除成功后
        private void dataWI42H_AfterDataDelete(object sender, AfterDataDeleteEventArgs e)
        {
            // After a successful delete, the header data is reloaded.
            dataWI42H.ReLoad();
        }

#endregion

 #region DATAWI42D1……………

        private void dataWI42D1_LoadBlock(object sender, LoadBlockEventArgs e)
        {

            // Detail rows are fetched by the current header's fx_pqno, so this load relies on the
            // header row being positioned first.
            string fx_pqno = dataWI42H["fx_pqno"].ToString();
            ExchTable et = WI42Client.Instance.GetDataD1(fx_pqno);
            if (et != null)
            {
                dataWI42D1.ExchTable = et;
            }

        }

        private void dataWI42D1_SaveRow(object sender, SaveRowEventArgs e)
        {
            ExchTable et = WI42Client.Instance.SaveDataD1(dataWI42D1.PackRow());
            if (et != null)
            {
                TagEditMode editmode = dataWI42D1.DataEditMode;
                // As with the header, the local row is committed only after the server returns a
                // non-null table.
                dataWI42D1.DataSave(et);
                switch (editmode)
                {
                    case TagEditMode.Insert:
                        break;
                    case TagEditMode.Modify:
                        break;

                }
            }
        }

        private void dataWI42D1_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            string guid = dataWI42D1["guid"].ToString();
            e.CancelDelete = !WI42Client.Instance.DeleteD1(guid);
        }

        private void dataWI42D1_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (dataWI42D1.DataEditMode == TagEditMode.Insert)
            {
                // A new defect row is tied to its header by copying fx_pqno.
                dataWI42D1["fx_pqno"] = dataWI42H["fx_pqno"];
                
            }
        }

        private void grdWI42D1_WinBeforeSelect(object sender, WinBeforeSelectEventArgs e)
        {
            // The sender is taken as the grid's input box, and the column it edits decides which
            // lookup to build.
            InputTextBox text = (InputTextBox)sender;
            string fx_pqno = dataWI42H["fx_pqno"].ToString();
            switch (text.DataColumnName)
            {
                case "bd_no":
                    // The defect-code lookup prefers codes already scanned for this repair order.
                    // The query runs once here to check for rows, and only a non-empty result is
                    // kept as the pick source.
                    string sqlexc = "select bd_no,r_bd_no from vw_wi42d4 where fx_pqno = '" + SqlEscape(fx_pqno) + "'";
                    DataTable dt = Clientlib.ExecuteQuery(sqlexc);
                    if (dt.Rows.Count > 0)
                    {
                        text.WinSelectSource = sqlexc;
                    }
                    else
                    {
                        // With no scanned defects for this order, the full defect list from
                        // mesqc05h is offered instead.
                        text.WinSelectSource = "select bd_no,bd_remk r_bd_no from mesqc05h ";
                    }
                    text.WinTitle = "不良代号,不良名称";
                    text.WinColumnWidth = "100,200";
                    text.WinOrderKey = "bd_no";
                    text.WinSelectKey = "bd_no";
                    break;

                case "pt_no":
                    text.WinSelectSource = "select pt_no,pt_name r_pt_no from mesbo02h ";
                    text.WinTitle = "制程代号,制程名称";
                    text.WinColumnWidth = "100,200";
                    text.WinOrderKey = "pt_no";
                    text.WinSelectKey = "pt_no";            
                    break;
               
            }



        }

 #endregion

 #region DATAWI42D2……………

        private void dataWI42D2_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            string fx_pqno = dataWI42H["fx_pqno"].ToString();
            // Material-issue rows load by the header's fx_pqno, in the same way as the defect
            // rows.
            ExchTable et = WI42Client.Instance.GetDataD2(fx_pqno);
            if (et != null)
            {
                dataWI42D2.ExchTable = et;
            }
        }

        private void dataWI42D2_SaveRow(object sender, SaveRowEventArgs e)
        {
            ExchTable et = WI42Client.Instance.SaveDataD2(dataWI42D2.PackRow());
            if (et != null)
            {
                TagEditMode editmode = dataWI42D2.DataEditMode;
                dataWI42D2.DataSave(et);
                switch (editmode)
                {
                    case TagEditMode.Insert:
                        break;
                    case TagEditMode.Modify:
                        break;

                }
            }
        }

        private void dataWI42D2_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            string guid = dataWI42D2["guid"].ToString();
            e.CancelDelete = !WI42Client.Instance.DeleteD2(guid);
        }

        private void dataWI42D2_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (dataWI42D2.DataEditMode == TagEditMode.Insert)
            {
                // A new issue row receives the header key and the current date and time.
                dataWI42D2["fx_pqno"] = dataWI42H["fx_pqno"];
                dataWI42D2["fx_date"] = APTime.DateYmd;
                dataWI42D2["fx_time"] = this.APTimeHMS;
                
            }
        }

#endregion

 #region DATAWI42D3……………

        private void dataWI42D3_LoadBlock(object sender, LoadBlockEventArgs e)
        {
            string fx_pqno = dataWI42H["fx_pqno"].ToString();
            // Completion rows load by the header's fx_pqno.
            ExchTable et = WI42Client.Instance.GetDataD3(fx_pqno);
            if (et != null)
            {
                dataWI42D3.ExchTable = et;
            }
        }

        private void dataWI42D3_SaveRow(object sender, SaveRowEventArgs e)
        {
            ExchTable et = WI42Client.Instance.SaveDataD3(dataWI42D3.PackRow());
            if (et != null)
            {
                TagEditMode editmode = dataWI42D3.DataEditMode;
                dataWI42D3.DataSave(et);
                switch (editmode)
                {
                    case TagEditMode.Insert:
                        break;
                    case TagEditMode.Modify:
                        break;

                }
            }
        }

        private void dataWI42D3_BeforeDataDelete(object sender, BeforeDataDeleteEventArgs e)
        {
            string guid = dataWI42D3["guid"].ToString();
            e.CancelDelete = !WI42Client.Instance.DeleteD3(guid);
        }

        private void dataWI42D3_BeforeAction(object sender, BeforeActionEventArgs e)
        {
            if (dataWI42D3.DataEditMode == TagEditMode.Insert)
            {
                // A new completion row receives the header key and the current timestamp, like an
                // issue row.
                dataWI42D3["fx_pqno"] = dataWI42H["fx_pqno"];
                dataWI42D3["fx_date"] = APTime.DateYmd;
                dataWI42D3["fx_time"] = this.APTimeHMS;

                string sc_prno = dataWI42H.GetString("sc_prno");
                string fx_stno = dataWI42H.GetString("fx_stno");
                // The header's production line and fx_stno are passed with the container by
                // reference, so GetPaSTNO can fill further fields of the new row.
                WI42Client.GetPaSTNO(sc_prno, fx_stno,ref dataWI42D3);
            }
        }

        private void grdWI42D3_WinBeforeSelect(object sender, WinBeforeSelectEventArgs e)
        {
            InputTextBox text = (InputTextBox)sender;
            switch (text.DataColumnName)
            {
                case "pa_no":
                    // Only the pa_no column gets a person lookup here; other columns keep whatever
                    // select settings they already had.
                    text.WinSelectSource = "Select pa_no,pa_name  From mespb09h ";
                    text.WinTitle = "人员代号,人员名称";
                    text.WinColumnWidth = "60,100";
                    text.WinOrderKey = "pa_no";
                    break;
            }
        }
        #endregion
 #region DATAWI42D4……………

     private void dataWI42D4_LoadBlock(object sender, LoadBlockEventArgs e)
     {
         string fx_pqno = dataWI42H["fx_pqno"].ToString();
         // The scan list loads by the header's fx_pqno; this handler is its only data path on this
         // form.
         ExchTable et = WI42Client.Instance.GetDataD4(fx_pqno);
         if (et != null)
         {
             dataWI42D4.ExchTable = et;
         }
     }

 #endregion
#region FunButtons……………

     private void funButtons1_MenuQueryClick(object sender, FunMenusEventArgs e)
     {
         ExchTable et;
         string fx_pqno;
         ExchTable et1;
         switch (e.MenuKey)
         {
             case "Q1":
                 // The pick window lists repair orders from vw_wi42h keyed by fx_pqno; an empty
                 // result means nothing was chosen, and the current record stays.
                 et = Client.OpenWin("检修单号,产品序号,物料编码,物料名称", "80,150,150,200", "select fx_pqno,el_sno,el_no,el_name from vw_wi42h", "fx_pqno");
                 if (et.Count > 0)
                 {
                     // The key string is built from the picked row using the header table's key
                     // columns, so it lines up with what GetDataH expects.
                     fx_pqno = et.ValueList(dataWI42H.ExchTable.KeyList);
                     et1 = WI42Client.Instance.GetDataH(fx_pqno, TagDBMoveMethod.Move);
                     if (et1 != null)
                     {
                         dataWI42H.ExchTable = et1;
                         // After the chosen header is shown, the detail container is moved to its
                         // first row, as in the header's load handler.
                         this.SelectDataConD.DBMove(TagDBMoveMethod.FirstOne);
                     }
                 }
                 break;
         }


     }

     private void funButtons1_MenuOtherClick(object sender, FunMenusEventArgs e)
     {
         switch (e.MenuKey)
         {
             case "O1":
                 string el_sno = dataWI42H["el_sno"].ToString();
                 string re_pt_no = dataWI42H["re_pt_no"].ToString();
                  // The rework target must appear among the routing steps of this serial's process
                  // records; the same query also supplies the step name for the prompt.
                  string sqlexc = "select b.pt_no,c.pt_name from mesdc04h a left join mesdc04d1 b left join mesbo02h c on b.pt_no = c.pt_no on a.sc_rcno = b.sc_rcno where a.el_sno = '" + SqlEscape(el_sno) + "'and b.pt_no = '" + SqlEscape(re_pt_no) + "'";
                 DataTable dt = Clientlib.ExecuteQuery(sqlexc);
                 if (dt.Rows.Count > 0)
                 {
                     string pt_name = dt.Rows[0]["pt_name"].ToString();
                     // The rework runs only after the user confirms with OK, and the success
                     // message appears only when Repair returns true.
                     if (MessageBox.Show(el_sno + "\r\n是否需要返工至\r\n站點：  " + pt_name, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                     {
                         if (WI42Client.Instance.Repair(el_sno, re_pt_no))
                         {
                             MessageBox.Show("維修返工完成");
                         }
                     }
                 }
                 else
                 {
                     // No matching step means the serial has no such step or was never scanned, so
                     // no rework is attempted.
                     MessageBox.Show("该条码无此工序或未扫描过");
                 }

                 break;
         }
     }

 #endregion
 #region InputTextBox……………

     private void txhSC_PRNO_WinBeforeSelect(object sender, WinBeforeSelectEventArgs e)
     {
         // The source is reset on each open with r_sc_prno as the name column's alias, matching
         // this box's display column.
         txhSC_PRNO.WinSelectSource = "select sc_prno,sc_prna r_sc_prno from mespb04h";
         txhSC_PRNO.WinTitle = "生产线代号,生产线名称";
         txhSC_PRNO.WinColumnWidth = "100,200";
         txhSC_PRNO.WinOrderKey = "sc_prno";
     }

     private void grdWI42D1_CellContentClick(object sender, DataGridViewCellEventArgs e)
     {

     }

     private void txhEL_SNO_CheckOut(object sender, CheckOutEventArgs e)
     {
         InputTextBox text = (InputTextBox)sender;
         // Matching on the upper-cased column name makes the check independent of the name's
         // casing.
         switch (text.DataColumnName.ToUpper())
         {
             case "EL_SNO":
                 string el_sno = text.DataText;
                 // A serial is accepted only if vw_sc40h holds it with rtd_cuser 'Y' and meswi42h
                 // does not hold it yet, so this check allows one repair order per serial.
                 string sqlexc = "select el_no,r_el_no from vw_sc40h where el_sno = '" + SqlEscape(el_sno) + "' and rtd_cuser='Y' and el_sno not in (select el_sno from meswi42h)";
                 DataTable dt = Clientlib.ExecuteQuery(sqlexc);
                 if (dt.Rows.Count > 0)
                 {
                     string el_no = dt.Rows[0]["el_no"].ToString();
                     string r_el_no = dt.Rows[0]["r_el_no"].ToString();
                     // The material code and its description come from the first matching row.
                     dataWI42H["el_no"] = el_no;
                     dataWI42H["r_el_no"] = r_el_no;
                 }
                 else
                 {
                     MessageBox.Show("错误条码!");
                     // Clearing ValidDataOK rejects the entry after the message is shown.
                     e.ValidDataOK = false;
                 }

                 break;
         }


     }

     private void txhPT_NO_WinBeforeSelect(object sender, WinBeforeSelectEventArgs e)
     {
         // With a serial entered, the process lookup is narrowed to steps of the production order
         // linked to that serial through mesel00d40; otherwise the designer's full list stays.
         if (txhEL_SNO.DataText != "")
         {
             string el_sno = txhEL_SNO.DataText;
             txhPT_NO.WinSelectSource = "select a.pt_no,a.r_pt_no from vw_sc01d2 a left join mesel00d40 b on a.sc_odno = b.sc_odno where b.el_sno = '" + SqlEscape(el_sno) + "'";
         }
     }

     private void txhRE_PT_NO_WinBeforeSelect(object sender, WinBeforeSelectEventArgs e)
     {
         if (txhEL_SNO.DataText != "")
         {
             string el_sno = txhEL_SNO.DataText;
             // The preferred return steps are executed steps in the serial's current record where
             // is_repair is 'N'; the query runs once to test for rows.
             string sqlexc = "select b.pt_no re_pt_no,c.pt_name r_re_pt_no from mesdc04h a left join mesdc04d1 b on a.sc_rcno = b.sc_rcno left join mesbo02h c on b.pt_no = c.pt_no where a.el_sno = '" + SqlEscape(el_sno) + "' and a.is_current = 'Y' and a.is_repair = 'N' and b.is_exec = 'Y'";
             DataTable dt = Clientlib.ExecuteQuery(sqlexc);
             if (dt.Rows.Count > 0)
             {
                 txhRE_PT_NO.WinSelectSource = sqlexc;
                 // The order key carries the b alias, matching the joined query just assigned.
                 txhRE_PT_NO.WinOrderKey = "b.pt_no";
             }
             else
             {
                 // With no executed steps found, every step of the serial's production order is
                 // offered instead, under the same column aliases.
                 txhRE_PT_NO.WinSelectSource = "select a.pt_no re_pt_no,a.r_pt_no r_re_pt_no from vw_sc01d2 a left join mesel00d40 b on a.sc_odno = b.sc_odno where b.el_sno = '" + SqlEscape(el_sno) + "'";
             }
         }
     }
     #endregion


   }
}
