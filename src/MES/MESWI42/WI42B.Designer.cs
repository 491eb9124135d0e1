namespace Obdalin.Forms
{
    partial class WI42B
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WI42B));
            this.funButtons1 = new Obdalin.Controls.FunButtons();
            this.dataWI42H = new Obdalin.Controls.DataContainer();
            this.txhRE_PT_NO = new Obdalin.Controls.InputTextBox();
            this.txhR_EL_SNO = new Obdalin.Controls.InputTextBox();
            this.txhPT_NO = new Obdalin.Controls.InputTextBox();
            this.txhPQ_TIME = new Obdalin.Controls.InputTextBox();
            this.txhCK_DATE = new Obdalin.Controls.InputTextBox();
            this.txhEL_SNO = new Obdalin.Controls.InputTextBox();
            this.txhSC_PRNO = new Obdalin.Controls.InputTextBox();
            this.txhEL_NO = new Obdalin.Controls.InputTextBox();
            this.txhFX_PT_NO = new Obdalin.Controls.InputTextBox();
            this.txhPQ_FXNO = new Obdalin.Controls.InputTextBox();
            this.WI42BTAB = new Obdalin.Controls.TabTControl();
            this.WI42BTAB0 = new System.Windows.Forms.TabPage();
            this.dataWI42D1 = new Obdalin.Controls.DataContainer();
            this.grdWI42D1 = new Obdalin.Controls.DataGridViews(this.components);
            this.WI42BTAB1 = new System.Windows.Forms.TabPage();
            this.dataWI42D2 = new Obdalin.Controls.DataContainer();
            this.grdWI42D2 = new Obdalin.Controls.DataGridViews(this.components);
            this.WI42BTAB2 = new System.Windows.Forms.TabPage();
            this.dataWI42D3 = new Obdalin.Controls.DataContainer();
            this.grdWI42D3 = new Obdalin.Controls.DataGridViews(this.components);
            this.WI42BTAB3 = new System.Windows.Forms.TabPage();
            this.dataWI42D4 = new Obdalin.Controls.DataContainer();
            this.grdWI42D4 = new Obdalin.Controls.DataGridViews(this.components);
            this.dataWI42H.SuspendLayout();
            this.WI42BTAB.SuspendLayout();
            this.WI42BTAB0.SuspendLayout();
            this.dataWI42D1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D1)).BeginInit();
            this.WI42BTAB1.SuspendLayout();
            this.dataWI42D2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D2)).BeginInit();
            this.WI42BTAB2.SuspendLayout();
            this.dataWI42D3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D3)).BeginInit();
            this.WI42BTAB3.SuspendLayout();
            this.dataWI42D4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D4)).BeginInit();
            this.SuspendLayout();
            // 
            // funButtons1
            // 
            this.funButtons1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.funButtons1.Caption = "产品检修作业";
            this.funButtons1.Dock = System.Windows.Forms.DockStyle.Top;
            this.funButtons1.EditFunButton = new Obdalin.Controls.FunbarRange("产品检修作业", "111111110000111111111", @"O1,返工,True;", "", @"Q1,单据查询,True;");
            this.funButtons1.IsEdit = false;
            this.funButtons1.Location = new System.Drawing.Point(0, 0);
            this.funButtons1.Name = "funButtons1";
            this.funButtons1.Size = new System.Drawing.Size(792, 30);
            this.funButtons1.TabIndex = 0;
            // 
            // dataWI42H
            // 
            this.dataWI42H.Controls.Add(this.txhRE_PT_NO);
            this.dataWI42H.Controls.Add(this.txhR_EL_SNO);
            this.dataWI42H.Controls.Add(this.txhPT_NO);
            this.dataWI42H.Controls.Add(this.txhPQ_TIME);
            this.dataWI42H.Controls.Add(this.txhCK_DATE);
            this.dataWI42H.Controls.Add(this.txhEL_SNO);
            this.dataWI42H.Controls.Add(this.txhSC_PRNO);
            this.dataWI42H.Controls.Add(this.txhEL_NO);
            this.dataWI42H.Controls.Add(this.txhFX_PT_NO);
            this.dataWI42H.Controls.Add(this.txhPQ_FXNO);
            this.dataWI42H.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataWI42H.Location = new System.Drawing.Point(0, 30);
            this.dataWI42H.Name = "dataWI42H";
            this.dataWI42H.Size = new System.Drawing.Size(792, 170);
            this.dataWI42H.TabIndex = 1;
            // 
            // txhRE_PT_NO
            // 
            this.txhRE_PT_NO.DataAllowBlank = true;
            this.txhRE_PT_NO.DataCaption = "返回制程";
            this.txhRE_PT_NO.DataColumnName = "re_pt_no";
            this.txhRE_PT_NO.DataText = "11(re_pt_no)";
            this.txhRE_PT_NO.DisplayColumnName = "r_re_pt_no";
            this.txhRE_PT_NO.Expression = "";
            this.txhRE_PT_NO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhRE_PT_NO.FormatInt")));
            this.txhRE_PT_NO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhRE_PT_NO.FormatNumber")));
            this.txhRE_PT_NO.FormatValue = null;
            this.txhRE_PT_NO.Location = new System.Drawing.Point(12, 128);
            this.txhRE_PT_NO.Name = "txhRE_PT_NO";
            this.txhRE_PT_NO.SelectMode = Obdalin.Framework.TagSelectMode.WinSelect;
            this.txhRE_PT_NO.Size = new System.Drawing.Size(214, 24);
            this.txhRE_PT_NO.TabIndex = 11;
            this.txhRE_PT_NO.WinColumnWidth = "100,200";
            this.txhRE_PT_NO.WinOrderKey = "pt_no";
            this.txhRE_PT_NO.WinSelectKey = "re_pt_no";
            this.txhRE_PT_NO.WinSelectSource = "select pt_no re_pt_no,pt_name r_re_pt_no from mesbo02h";
            this.txhRE_PT_NO.WinTitle = "代号,名称";
            this.txhRE_PT_NO.WinBeforeSelect += new Obdalin.Controls.WinBeforeSelectEventHandler(this.txhRE_PT_NO_WinBeforeSelect);
            // 
            // txhR_EL_SNO
            // 
            this.txhR_EL_SNO.DataCaption = "品名规格";
            this.txhR_EL_SNO.DataColumnName = "r_el_no";
            this.txhR_EL_SNO.DataKeyInType = Obdalin.Framework.TagKeyInType.AutoCopy;
            this.txhR_EL_SNO.DataText = "10(r_el_no)";
            this.txhR_EL_SNO.Expression = "";
            this.txhR_EL_SNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhR_EL_SNO.FormatInt")));
            this.txhR_EL_SNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhR_EL_SNO.FormatNumber")));
            this.txhR_EL_SNO.FormatValue = null;
            this.txhR_EL_SNO.Location = new System.Drawing.Point(264, 53);
            this.txhR_EL_SNO.Name = "txhR_EL_SNO";
            this.txhR_EL_SNO.Size = new System.Drawing.Size(456, 24);
            this.txhR_EL_SNO.TabIndex = 10;
            // 
            // txhPT_NO
            // 
            this.txhPT_NO.DataCaption = "作业制程";
            this.txhPT_NO.DataColumnName = "pt_no";
            this.txhPT_NO.DataText = "9(pt_no)";
            this.txhPT_NO.DisplayColumnName = "r_pt_no";
            this.txhPT_NO.Expression = "";
            this.txhPT_NO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhPT_NO.FormatInt")));
            this.txhPT_NO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhPT_NO.FormatNumber")));
            this.txhPT_NO.FormatValue = null;
            this.txhPT_NO.Location = new System.Drawing.Point(264, 90);
            this.txhPT_NO.Name = "txhPT_NO";
            this.txhPT_NO.SelectMode = Obdalin.Framework.TagSelectMode.WinSelect;
            this.txhPT_NO.Size = new System.Drawing.Size(214, 24);
            this.txhPT_NO.TabIndex = 9;
            this.txhPT_NO.WinColumnWidth = "100,200";
            this.txhPT_NO.WinOrderKey = "pt_no";
            this.txhPT_NO.WinSelectSource = "select pt_no,pt_name r_pt_no from mesbo02h ";
            this.txhPT_NO.WinTitle = "代号,名称";
            this.txhPT_NO.WinBeforeSelect += new Obdalin.Controls.WinBeforeSelectEventHandler(this.txhPT_NO_WinBeforeSelect);
            // 
            // txhPQ_TIME
            // 
            this.txhPQ_TIME.DataCaption = "送修时间";
            this.txhPQ_TIME.DataColumnName = "pq_time";
            this.txhPQ_TIME.DataText = "7(pq_time)";
            this.txhPQ_TIME.DataType = Obdalin.Framework.TagDataType.DateTime;
            this.txhPQ_TIME.Expression = "";
            this.txhPQ_TIME.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhPQ_TIME.FormatInt")));
            this.txhPQ_TIME.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhPQ_TIME.FormatNumber")));
            this.txhPQ_TIME.FormatValue = null;
            this.txhPQ_TIME.Location = new System.Drawing.Point(506, 128);
            this.txhPQ_TIME.Name = "txhPQ_TIME";
            this.txhPQ_TIME.Size = new System.Drawing.Size(214, 24);
            this.txhPQ_TIME.TabIndex = 7;
            // 
            // txhCK_DATE
            // 
            this.txhCK_DATE.DataCaption = "送修日期";
            this.txhCK_DATE.DataColumnName = "pq_date";
            this.txhCK_DATE.DataText = "3(pq_date)";
            this.txhCK_DATE.DataType = Obdalin.Framework.TagDataType.Date;
            this.txhCK_DATE.Expression = "";
            this.txhCK_DATE.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhCK_DATE.FormatInt")));
            this.txhCK_DATE.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhCK_DATE.FormatNumber")));
            this.txhCK_DATE.FormatValue = null;
            this.txhCK_DATE.Location = new System.Drawing.Point(264, 128);
            this.txhCK_DATE.Name = "txhCK_DATE";
            this.txhCK_DATE.Size = new System.Drawing.Size(214, 24);
            this.txhCK_DATE.TabIndex = 3;
            // 
            // txhEL_SNO
            // 
            this.txhEL_SNO.DataAllowBlank = true;
            this.txhEL_SNO.DataCaption = "产品序号";
            this.txhEL_SNO.DataColumnName = "el_sno";
            this.txhEL_SNO.DataText = "5(el_sno)";
            this.txhEL_SNO.Expression = "";
            this.txhEL_SNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_SNO.FormatInt")));
            this.txhEL_SNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_SNO.FormatNumber")));
            this.txhEL_SNO.FormatValue = null;
            this.txhEL_SNO.Location = new System.Drawing.Point(264, 18);
            this.txhEL_SNO.Name = "txhEL_SNO";
            this.txhEL_SNO.Size = new System.Drawing.Size(214, 24);
            this.txhEL_SNO.TabIndex = 5;
            this.txhEL_SNO.CheckOut += new Obdalin.Controls.CheckOutEventHandler(this.txhEL_SNO_CheckOut);
            // 
            // txhSC_PRNO
            // 
            this.txhSC_PRNO.DataCaption = "生 产 线";
            this.txhSC_PRNO.DataColumnName = "sc_prno";
            this.txhSC_PRNO.DataText = "4(sc_prno)";
            this.txhSC_PRNO.DisplayColumnName = "r_sc_prno";
            this.txhSC_PRNO.Expression = "";
            this.txhSC_PRNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNO.FormatInt")));
            this.txhSC_PRNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhSC_PRNO.FormatNumber")));
            this.txhSC_PRNO.FormatValue = null;
            this.txhSC_PRNO.Location = new System.Drawing.Point(12, 90);
            this.txhSC_PRNO.Name = "txhSC_PRNO";
            this.txhSC_PRNO.SelectMode = Obdalin.Framework.TagSelectMode.WinSelect;
            this.txhSC_PRNO.Size = new System.Drawing.Size(214, 24);
            this.txhSC_PRNO.TabIndex = 4;
            this.txhSC_PRNO.WinColumnWidth = "100,200";
            this.txhSC_PRNO.WinOrderKey = "sc_prno";
            this.txhSC_PRNO.WinSelectSource = "select sc_prno,sc_prna from mespb04h";
            this.txhSC_PRNO.WinTitle = "代号,名称";
            this.txhSC_PRNO.WinBeforeSelect += new Obdalin.Controls.WinBeforeSelectEventHandler(this.txhSC_PRNO_WinBeforeSelect);
            // 
            // txhEL_NO
            // 
            this.txhEL_NO.DataCaption = "物料编码";
            this.txhEL_NO.DataColumnName = "el_no";
            this.txhEL_NO.DataKeyInType = Obdalin.Framework.TagKeyInType.AutoCopy;
            this.txhEL_NO.DataText = "2(el_no)";
            this.txhEL_NO.Expression = "";
            this.txhEL_NO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_NO.FormatInt")));
            this.txhEL_NO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhEL_NO.FormatNumber")));
            this.txhEL_NO.FormatValue = null;
            this.txhEL_NO.Location = new System.Drawing.Point(12, 53);
            this.txhEL_NO.Name = "txhEL_NO";
            this.txhEL_NO.Size = new System.Drawing.Size(214, 24);
            this.txhEL_NO.TabIndex = 2;
            // 
            // txhFX_PT_NO
            // 
            this.txhFX_PT_NO.DataCaption = "检修制程";
            this.txhFX_PT_NO.DataColumnName = "fx_pt_no";
            this.txhFX_PT_NO.DataText = "1(fx_pt_no)";
            this.txhFX_PT_NO.DisplayColumnName = "r_fx_pt_no";
            this.txhFX_PT_NO.Expression = "";
            this.txhFX_PT_NO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhFX_PT_NO.FormatInt")));
            this.txhFX_PT_NO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhFX_PT_NO.FormatNumber")));
            this.txhFX_PT_NO.FormatValue = null;
            this.txhFX_PT_NO.Location = new System.Drawing.Point(506, 90);
            this.txhFX_PT_NO.Name = "txhFX_PT_NO";
            this.txhFX_PT_NO.SelectMode = Obdalin.Framework.TagSelectMode.WinSelect;
            this.txhFX_PT_NO.Size = new System.Drawing.Size(214, 24);
            this.txhFX_PT_NO.TabIndex = 1;
            this.txhFX_PT_NO.WinColumnWidth = "100,200";
            this.txhFX_PT_NO.WinOrderKey = "pt_no";
            this.txhFX_PT_NO.WinSelectKey = "fx_pt_no";
            this.txhFX_PT_NO.WinSelectSource = "select pt_no fx_pt_no,pt_name r_fx_pt_no from mesbo02h";
            this.txhFX_PT_NO.WinTitle = "代号,名称";
            // 
            // txhPQ_FXNO
            // 
            this.txhPQ_FXNO.DataCaption = "检修单号";
            this.txhPQ_FXNO.DataColumnName = "fx_pqno";
            this.txhPQ_FXNO.DataKeyInType = Obdalin.Framework.TagKeyInType.AutoCopy;
            this.txhPQ_FXNO.DataText = "0(fx_pqno)";
            this.txhPQ_FXNO.Expression = "";
            this.txhPQ_FXNO.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhPQ_FXNO.FormatInt")));
            this.txhPQ_FXNO.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhPQ_FXNO.FormatNumber")));
            this.txhPQ_FXNO.FormatValue = null;
            this.txhPQ_FXNO.Location = new System.Drawing.Point(12, 18);
            this.txhPQ_FXNO.Name = "txhPQ_FXNO";
            this.txhPQ_FXNO.Size = new System.Drawing.Size(214, 24);
            this.txhPQ_FXNO.TabIndex = 0;
            // 
            // WI42BTAB
            // 
            this.WI42BTAB.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.WI42BTAB.Controls.Add(this.WI42BTAB0);
            this.WI42BTAB.Controls.Add(this.WI42BTAB1);
            this.WI42BTAB.Controls.Add(this.WI42BTAB2);
            this.WI42BTAB.Controls.Add(this.WI42BTAB3);
            this.WI42BTAB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WI42BTAB.HotTrack = true;
            this.WI42BTAB.Location = new System.Drawing.Point(0, 200);
            this.WI42BTAB.Name = "WI42BTAB";
            this.WI42BTAB.SelectedIndex = 0;
            this.WI42BTAB.Size = new System.Drawing.Size(792, 373);
            this.WI42BTAB.TabIndex = 2;
            // 
            // WI42BTAB0
            // 
            this.WI42BTAB0.Controls.Add(this.dataWI42D1);
            this.WI42BTAB0.Location = new System.Drawing.Point(4, 4);
            this.WI42BTAB0.Name = "WI42BTAB0";
            this.WI42BTAB0.Padding = new System.Windows.Forms.Padding(3);
            this.WI42BTAB0.Size = new System.Drawing.Size(784, 348);
            this.WI42BTAB0.TabIndex = 0;
            this.WI42BTAB0.Text = "不良内容";
            this.WI42BTAB0.UseVisualStyleBackColor = true;
            // 
            // dataWI42D1
            // 
            this.dataWI42D1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataWI42D1.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataWI42D1.Controls.Add(this.grdWI42D1);
            this.dataWI42D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataWI42D1.Location = new System.Drawing.Point(3, 3);
            this.dataWI42D1.Name = "dataWI42D1";
            this.dataWI42D1.Size = new System.Drawing.Size(778, 342);
            this.dataWI42D1.TabIndex = 0;
            // 
            // grdWI42D1
            // 
            this.grdWI42D1.AllowUserToAddRows = false;
            this.grdWI42D1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWI42D1.Location = new System.Drawing.Point(0, 0);
            this.grdWI42D1.Name = "grdWI42D1";
            this.grdWI42D1.ReadOnly = true;
            this.grdWI42D1.RowHeadersVisible = false;
            this.grdWI42D1.RowTemplate.Height = 23;
            this.grdWI42D1.Size = new System.Drawing.Size(774, 338);
            this.grdWI42D1.TabIndex = 0;
            this.grdWI42D1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdWI42D1_CellContentClick);
            // 
            // WI42BTAB1
            // 
            this.WI42BTAB1.Controls.Add(this.dataWI42D2);
            this.WI42BTAB1.Location = new System.Drawing.Point(4, 4);
            this.WI42BTAB1.Name = "WI42BTAB1";
            this.WI42BTAB1.Padding = new System.Windows.Forms.Padding(3);
            this.WI42BTAB1.Size = new System.Drawing.Size(784, 348);
            this.WI42BTAB1.TabIndex = 1;
            this.WI42BTAB1.Text = "维修领用";
            this.WI42BTAB1.UseVisualStyleBackColor = true;
            // 
            // dataWI42D2
            // 
            this.dataWI42D2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataWI42D2.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataWI42D2.Controls.Add(this.grdWI42D2);
            this.dataWI42D2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataWI42D2.Location = new System.Drawing.Point(3, 3);
            this.dataWI42D2.Name = "dataWI42D2";
            this.dataWI42D2.Size = new System.Drawing.Size(778, 342);
            this.dataWI42D2.TabIndex = 0;
            // 
            // grdWI42D2
            // 
            this.grdWI42D2.AllowUserToAddRows = false;
            this.grdWI42D2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWI42D2.Location = new System.Drawing.Point(0, 0);
            this.grdWI42D2.Name = "grdWI42D2";
            this.grdWI42D2.ReadOnly = true;
            this.grdWI42D2.RowHeadersVisible = false;
            this.grdWI42D2.RowTemplate.Height = 23;
            this.grdWI42D2.Size = new System.Drawing.Size(774, 338);
            this.grdWI42D2.TabIndex = 0;
            // 
            // WI42BTAB2
            // 
            this.WI42BTAB2.Controls.Add(this.dataWI42D3);
            this.WI42BTAB2.Location = new System.Drawing.Point(4, 4);
            this.WI42BTAB2.Name = "WI42BTAB2";
            this.WI42BTAB2.Padding = new System.Windows.Forms.Padding(3);
            this.WI42BTAB2.Size = new System.Drawing.Size(784, 348);
            this.WI42BTAB2.TabIndex = 2;
            this.WI42BTAB2.Text = "完修记录";
            this.WI42BTAB2.UseVisualStyleBackColor = true;
            // 
            // dataWI42D3
            // 
            this.dataWI42D3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataWI42D3.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataWI42D3.Controls.Add(this.grdWI42D3);
            this.dataWI42D3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataWI42D3.Location = new System.Drawing.Point(3, 3);
            this.dataWI42D3.Name = "dataWI42D3";
            this.dataWI42D3.Size = new System.Drawing.Size(778, 342);
            this.dataWI42D3.TabIndex = 0;
            // 
            // grdWI42D3
            // 
            this.grdWI42D3.AllowUserToAddRows = false;
            this.grdWI42D3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWI42D3.Location = new System.Drawing.Point(0, 0);
            this.grdWI42D3.Name = "grdWI42D3";
            this.grdWI42D3.ReadOnly = true;
            this.grdWI42D3.RowHeadersVisible = false;
            this.grdWI42D3.RowTemplate.Height = 23;
            this.grdWI42D3.Size = new System.Drawing.Size(774, 338);
            this.grdWI42D3.TabIndex = 0;
            // 
            // WI42BTAB3
            // 
            this.WI42BTAB3.Controls.Add(this.dataWI42D4);
            this.WI42BTAB3.Location = new System.Drawing.Point(4, 4);
            this.WI42BTAB3.Name = "WI42BTAB3";
            this.WI42BTAB3.Size = new System.Drawing.Size(784, 348);
            this.WI42BTAB3.TabIndex = 3;
            this.WI42BTAB3.Text = "不良扫描";
            this.WI42BTAB3.UseVisualStyleBackColor = true;
            // 
            // dataWI42D4
            // 
            this.dataWI42D4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataWI42D4.ContainerType = Obdalin.Framework.TagContainerType.Grid;
            this.dataWI42D4.Controls.Add(this.grdWI42D4);
            this.dataWI42D4.DataAll = true;
            this.dataWI42D4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataWI42D4.Location = new System.Drawing.Point(0, 0);
            this.dataWI42D4.Name = "dataWI42D4";
            this.dataWI42D4.Size = new System.Drawing.Size(784, 348);
            this.dataWI42D4.TabIndex = 0;
            // 
            // grdWI42D4
            // 
            this.grdWI42D4.AllowUserToAddRows = false;
            this.grdWI42D4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWI42D4.Location = new System.Drawing.Point(0, 0);
            this.grdWI42D4.Name = "grdWI42D4";
            this.grdWI42D4.ReadOnly = true;
            this.grdWI42D4.RowHeadersVisible = false;
            this.grdWI42D4.RowTemplate.Height = 23;
            this.grdWI42D4.Size = new System.Drawing.Size(780, 344);
            this.grdWI42D4.TabIndex = 0;
            // 
            // WI42B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.WI42BTAB);
            this.Controls.Add(this.dataWI42H);
            this.Controls.Add(this.funButtons1);
            this.Name = "WI42B";
            this.Text = "产品检修作业";
            this.dataWI42H.ResumeLayout(false);
            this.WI42BTAB.ResumeLayout(false);
            this.WI42BTAB0.ResumeLayout(false);
            this.dataWI42D1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D1)).EndInit();
            this.WI42BTAB1.ResumeLayout(false);
            this.dataWI42D2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D2)).EndInit();
            this.WI42BTAB2.ResumeLayout(false);
            this.dataWI42D3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D3)).EndInit();
            this.WI42BTAB3.ResumeLayout(false);
            this.dataWI42D4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWI42D4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Obdalin.Controls.FunButtons funButtons1;
        private Obdalin.Controls.DataContainer dataWI42H;
        private Obdalin.Controls.InputTextBox txhEL_SNO;
        private Obdalin.Controls.InputTextBox txhSC_PRNO;
        private Obdalin.Controls.InputTextBox txhEL_NO;
        private Obdalin.Controls.InputTextBox txhPQ_FXNO;
        private Obdalin.Controls.InputTextBox txhCK_DATE;
        private Obdalin.Controls.InputTextBox txhR_EL_SNO;
        private Obdalin.Controls.InputTextBox txhPT_NO;
        private Obdalin.Controls.InputTextBox txhPQ_TIME;
        private Obdalin.Controls.TabTControl WI42BTAB;
        private System.Windows.Forms.TabPage WI42BTAB0;
        private System.Windows.Forms.TabPage WI42BTAB1;
        private System.Windows.Forms.TabPage WI42BTAB2;
        private Obdalin.Controls.DataContainer dataWI42D1;
        private Obdalin.Controls.DataGridViews grdWI42D1;
        private Obdalin.Controls.DataContainer dataWI42D2;
        private Obdalin.Controls.DataGridViews grdWI42D2;
        private Obdalin.Controls.DataContainer dataWI42D3;
        private Obdalin.Controls.DataGridViews grdWI42D3;
        private Obdalin.Controls.InputTextBox txhFX_PT_NO;
        private Obdalin.Controls.InputTextBox txhRE_PT_NO;
        private System.Windows.Forms.TabPage WI42BTAB3;
        private Obdalin.Controls.DataContainer dataWI42D4;
        private Obdalin.Controls.DataGridViews grdWI42D4;
    }
}
