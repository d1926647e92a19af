namespace KMeasures
{
    partial class KMeasureParams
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this._KOperator = new KI.ProgramEx.UI.KItemOperatorBar();
            this._KDGProcess = new KI.ProgramEx.UI.KDataGridView(this.components);
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._CmsProcess = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TsmLocate = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmFindPt = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmFindLine = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmFindCircle = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmMeasure = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmPpDist = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmPlDist = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmLlDist = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmIntersection = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmInterAngle = new System.Windows.Forms.ToolStripMenuItem();
            this._KRPProc = new KI.ProgramEx.UI.KRoundPanel(this.components);
            this._KRPParam = new KI.ProgramEx.UI.KRoundPanel(this.components);
            this._KVBParam8 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._KVBParam7 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._LbParam2 = new System.Windows.Forms.Label();
            this._LbParam8 = new System.Windows.Forms.Label();
            this._LbParam7 = new System.Windows.Forms.Label();
            this._LbParam6 = new System.Windows.Forms.Label();
            this._LbParam5 = new System.Windows.Forms.Label();
            this._LbParam1 = new System.Windows.Forms.Label();
            this._KVBParam2 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._LbParam4 = new System.Windows.Forms.Label();
            this._LbParam3 = new System.Windows.Forms.Label();
            this._KVBParam1 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._KVBParam6 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._KVBParam5 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._KVBParam4 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._KVBParam3 = new KI.ProgramEx.ItemUI.KValueItemExBox();
            this._CmsExecute = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TsmExecute = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmExecuteTo = new System.Windows.Forms.ToolStripMenuItem();
            this._TsmFootPoint = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this._KDGProcess)).BeginInit();
            this._CmsProcess.SuspendLayout();
            this._KRPProc.SuspendLayout();
            this._KRPParam.SuspendLayout();
            this._CmsExecute.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 27);
            this.label1.TabIndex = 68;
            this.label1.Text = "基础参数";
            // 
            // _KOperator
            // 
            this._KOperator.BackColor = System.Drawing.SystemColors.Window;
            this._KOperator.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KOperator.BorderWidth = 0;
            this._KOperator.Location = new System.Drawing.Point(20, 55);
            this._KOperator.Margin = new System.Windows.Forms.Padding(0);
            this._KOperator.Name = "_KOperator";
            this._KOperator.Size = new System.Drawing.Size(315, 34);
            this._KOperator.TabIndex = 71;
            // 
            // _KDGProcess
            // 
            this._KDGProcess.AllowUserToAddRows = false;
            this._KDGProcess.AllowUserToDeleteRows = false;
            this._KDGProcess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._KDGProcess.BorderWidth = 0;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._KDGProcess.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._KDGProcess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._KDGProcess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this._KDGProcess.ComboxExValid = false;
            this._KDGProcess.ControlRectangle = null;
            this._KDGProcess.IsDragIn = false;
            this._KDGProcess.Location = new System.Drawing.Point(4, 4);
            this._KDGProcess.Name = "_KDGProcess";
            this._KDGProcess.RowHeadersWidth = 51;
            this._KDGProcess.RowTemplate.Height = 27;
            this._KDGProcess.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._KDGProcess.Size = new System.Drawing.Size(267, 432);
            this._KDGProcess.TabIndex = 74;
            this._KDGProcess.ValueItemExBoxValid = false;
            this._KDGProcess.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._KDGProcess_CellClick);
            this._KDGProcess.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._KDGProcess_CellContentClick);
            this._KDGProcess.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._KDGProcess_CellMouseDown);
            this._KDGProcess.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this._KDGProcess_RowPostPaint);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "使能";
            this.Column1.MinimumWidth = 6;
            this.Column1.Name = "Column1";
            this.Column1.Width = 60;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "方法";
            this.Column2.MinimumWidth = 6;
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 155;
            // 
            // _CmsProcess
            // 
            this._CmsProcess.BackColor = System.Drawing.SystemColors.Control;
            this._CmsProcess.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._CmsProcess.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TsmLocate,
            this._TsmMeasure});
            this._CmsProcess.Name = "_CmsProcess";
            this._CmsProcess.Size = new System.Drawing.Size(211, 80);
            // 
            // _TsmLocate
            // 
            this._TsmLocate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TsmFindPt,
            this._TsmFindLine,
            this._TsmFindCircle});
            this._TsmLocate.Name = "_TsmLocate";
            this._TsmLocate.Size = new System.Drawing.Size(210, 24);
            this._TsmLocate.Text = "定位模块";
            // 
            // _TsmFindPt
            // 
            this._TsmFindPt.Name = "_TsmFindPt";
            this._TsmFindPt.Size = new System.Drawing.Size(224, 26);
            this._TsmFindPt.Text = "找点";
            this._TsmFindPt.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _TsmFindLine
            // 
            this._TsmFindLine.Name = "_TsmFindLine";
            this._TsmFindLine.Size = new System.Drawing.Size(224, 26);
            this._TsmFindLine.Text = "找线";
            this._TsmFindLine.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _TsmFindCircle
            // 
            this._TsmFindCircle.Name = "_TsmFindCircle";
            this._TsmFindCircle.Size = new System.Drawing.Size(224, 26);
            this._TsmFindCircle.Text = "找圆";
            this._TsmFindCircle.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _TsmMeasure
            // 
            this._TsmMeasure.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TsmPpDist,
            this._TsmPlDist,
            this._TsmLlDist,
            this._TsmIntersection,
            this._TsmInterAngle,
            this._TsmFootPoint});
            this._TsmMeasure.Name = "_TsmMeasure";
            this._TsmMeasure.Size = new System.Drawing.Size(210, 24);
            this._TsmMeasure.Text = "测量模块";
            // 
            // _TsmPpDist
            // 
            this._TsmPpDist.Name = "_TsmPpDist";
            this._TsmPpDist.Size = new System.Drawing.Size(224, 26);
            this._TsmPpDist.Text = "点点距";
            this._TsmPpDist.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _TsmPlDist
            // 
            this._TsmPlDist.Name = "_TsmPlDist";
            this._TsmPlDist.Size = new System.Drawing.Size(224, 26);
            this._TsmPlDist.Text = "点线距";
            this._TsmPlDist.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _TsmLlDist
            // 
            this._TsmLlDist.Name = "_TsmLlDist";
            this._TsmLlDist.Size = new System.Drawing.Size(224, 26);
            this._TsmLlDist.Text = "线线距";
            this._TsmLlDist.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _TsmIntersection
            // 
            this._TsmIntersection.Name = "_TsmIntersection";
            this._TsmIntersection.Size = new System.Drawing.Size(224, 26);
            this._TsmIntersection.Text = "线交点";
            this._TsmIntersection.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _TsmInterAngle
            // 
            this._TsmInterAngle.Name = "_TsmInterAngle";
            this._TsmInterAngle.Size = new System.Drawing.Size(224, 26);
            this._TsmInterAngle.Text = "线夹角";
            this._TsmInterAngle.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // _KRPProc
            // 
            this._KRPProc.BackColor = System.Drawing.Color.Transparent;
            this._KRPProc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KRPProc.BorderWidth = 0F;
            this._KRPProc.Controls.Add(this._KDGProcess);
            this._KRPProc.EnterBackColor = System.Drawing.Color.White;
            this._KRPProc.Font = new System.Drawing.Font("宋体", 9F);
            this._KRPProc.HoverBackColor = System.Drawing.Color.WhiteSmoke;
            this._KRPProc.Location = new System.Drawing.Point(20, 99);
            this._KRPProc.Name = "_KRPProc";
            this._KRPProc.PressBackColor = System.Drawing.Color.LightGray;
            this._KRPProc.Radius = 12;
            this._KRPProc.Size = new System.Drawing.Size(274, 439);
            this._KRPProc.TabIndex = 0;
            // 
            // _KRPParam
            // 
            this._KRPParam.BackColor = System.Drawing.Color.Transparent;
            this._KRPParam.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KRPParam.BorderWidth = 0F;
            this._KRPParam.Controls.Add(this._KVBParam8);
            this._KRPParam.Controls.Add(this._KVBParam7);
            this._KRPParam.Controls.Add(this._LbParam2);
            this._KRPParam.Controls.Add(this._LbParam8);
            this._KRPParam.Controls.Add(this._LbParam7);
            this._KRPParam.Controls.Add(this._LbParam6);
            this._KRPParam.Controls.Add(this._LbParam5);
            this._KRPParam.Controls.Add(this._LbParam1);
            this._KRPParam.Controls.Add(this._KVBParam2);
            this._KRPParam.Controls.Add(this._LbParam4);
            this._KRPParam.Controls.Add(this._LbParam3);
            this._KRPParam.Controls.Add(this._KVBParam1);
            this._KRPParam.Controls.Add(this._KVBParam6);
            this._KRPParam.Controls.Add(this._KVBParam5);
            this._KRPParam.Controls.Add(this._KVBParam4);
            this._KRPParam.Controls.Add(this._KVBParam3);
            this._KRPParam.EnterBackColor = System.Drawing.Color.White;
            this._KRPParam.Font = new System.Drawing.Font("宋体", 9F);
            this._KRPParam.HoverBackColor = System.Drawing.Color.WhiteSmoke;
            this._KRPParam.Location = new System.Drawing.Point(300, 99);
            this._KRPParam.Name = "_KRPParam";
            this._KRPParam.PressBackColor = System.Drawing.Color.LightGray;
            this._KRPParam.Radius = 12;
            this._KRPParam.Size = new System.Drawing.Size(298, 439);
            this._KRPParam.TabIndex = 72;
            // 
            // _KVBParam8
            // 
            this._KVBParam8.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam8.BorderWidth = 1;
            this._KVBParam8.ControlRectangle = null;
            this._KVBParam8.DragValid = true;
            this._KVBParam8.DValuesTVBox = null;
            this._KVBParam8.HideEnable = true;
            this._KVBParam8.IsButtonCFGVisibleFlag = false;
            this._KVBParam8.IsDragIn = false;
            this._KVBParam8.IsExpansion = false;
            this._KVBParam8.IsOnlyRead = false;
            this._KVBParam8.IsTreeModel = false;
            this._KVBParam8.Location = new System.Drawing.Point(80, 370);
            this._KVBParam8.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam8.Name = "_KVBParam8";
            this._KVBParam8.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam8.RangeJudgeEnable = true;
            this._KVBParam8.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam8.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam8.SelectedObject = null;
            this._KVBParam8.Size = new System.Drawing.Size(198, 27);
            this._KVBParam8.TabIndex = 5;
            this._KVBParam8.TrackStep = 1D;
            this._KVBParam8.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            this._KVBParam8.Visible = false;
            // 
            // _KVBParam7
            // 
            this._KVBParam7.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam7.BorderWidth = 1;
            this._KVBParam7.ControlRectangle = null;
            this._KVBParam7.DragValid = true;
            this._KVBParam7.DValuesTVBox = null;
            this._KVBParam7.HideEnable = true;
            this._KVBParam7.IsButtonCFGVisibleFlag = false;
            this._KVBParam7.IsDragIn = false;
            this._KVBParam7.IsExpansion = false;
            this._KVBParam7.IsOnlyRead = false;
            this._KVBParam7.IsTreeModel = false;
            this._KVBParam7.Location = new System.Drawing.Point(80, 320);
            this._KVBParam7.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam7.Name = "_KVBParam7";
            this._KVBParam7.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam7.RangeJudgeEnable = true;
            this._KVBParam7.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam7.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam7.SelectedObject = null;
            this._KVBParam7.Size = new System.Drawing.Size(198, 27);
            this._KVBParam7.TabIndex = 4;
            this._KVBParam7.TrackStep = 1D;
            this._KVBParam7.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            // 
            // _LbParam2
            // 
            this._LbParam2.AutoSize = true;
            this._LbParam2.Location = new System.Drawing.Point(7, 70);
            this._LbParam2.Name = "_LbParam2";
            this._LbParam2.Size = new System.Drawing.Size(45, 15);
            this._LbParam2.TabIndex = 2;
            this._LbParam2.Text = "参数2";
            // 
            // _LbParam8
            // 
            this._LbParam8.AutoSize = true;
            this._LbParam8.Location = new System.Drawing.Point(7, 370);
            this._LbParam8.Name = "_LbParam8";
            this._LbParam8.Size = new System.Drawing.Size(45, 15);
            this._LbParam8.TabIndex = 2;
            this._LbParam8.Text = "参数8";
            this._LbParam8.Visible = false;
            // 
            // _LbParam7
            // 
            this._LbParam7.AutoSize = true;
            this._LbParam7.Location = new System.Drawing.Point(7, 320);
            this._LbParam7.Name = "_LbParam7";
            this._LbParam7.Size = new System.Drawing.Size(45, 15);
            this._LbParam7.TabIndex = 2;
            this._LbParam7.Text = "参数7";
            // 
            // _LbParam6
            // 
            this._LbParam6.AutoSize = true;
            this._LbParam6.Location = new System.Drawing.Point(7, 270);
            this._LbParam6.Name = "_LbParam6";
            this._LbParam6.Size = new System.Drawing.Size(45, 15);
            this._LbParam6.TabIndex = 2;
            this._LbParam6.Text = "参数6";
            // 
            // _LbParam5
            // 
            this._LbParam5.AutoSize = true;
            this._LbParam5.Location = new System.Drawing.Point(7, 220);
            this._LbParam5.Name = "_LbParam5";
            this._LbParam5.Size = new System.Drawing.Size(45, 15);
            this._LbParam5.TabIndex = 2;
            this._LbParam5.Text = "参数5";
            // 
            // _LbParam1
            // 
            this._LbParam1.AutoSize = true;
            this._LbParam1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._LbParam1.Location = new System.Drawing.Point(7, 20);
            this._LbParam1.Name = "_LbParam1";
            this._LbParam1.Size = new System.Drawing.Size(48, 20);
            this._LbParam1.TabIndex = 2;
            this._LbParam1.Text = "参数1";
            // 
            // _KVBParam2
            // 
            this._KVBParam2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam2.BorderWidth = 1;
            this._KVBParam2.ControlRectangle = null;
            this._KVBParam2.DragValid = true;
            this._KVBParam2.DValuesTVBox = null;
            this._KVBParam2.HideEnable = true;
            this._KVBParam2.IsButtonCFGVisibleFlag = false;
            this._KVBParam2.IsDragIn = false;
            this._KVBParam2.IsExpansion = false;
            this._KVBParam2.IsOnlyRead = false;
            this._KVBParam2.IsTreeModel = false;
            this._KVBParam2.Location = new System.Drawing.Point(80, 70);
            this._KVBParam2.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam2.Name = "_KVBParam2";
            this._KVBParam2.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam2.RangeJudgeEnable = true;
            this._KVBParam2.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam2.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam2.SelectedObject = null;
            this._KVBParam2.Size = new System.Drawing.Size(198, 27);
            this._KVBParam2.TabIndex = 1;
            this._KVBParam2.TrackStep = 1D;
            this._KVBParam2.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            // 
            // _LbParam4
            // 
            this._LbParam4.AutoSize = true;
            this._LbParam4.Location = new System.Drawing.Point(7, 170);
            this._LbParam4.Name = "_LbParam4";
            this._LbParam4.Size = new System.Drawing.Size(45, 15);
            this._LbParam4.TabIndex = 2;
            this._LbParam4.Text = "参数4";
            // 
            // _LbParam3
            // 
            this._LbParam3.AutoSize = true;
            this._LbParam3.Location = new System.Drawing.Point(7, 120);
            this._LbParam3.Name = "_LbParam3";
            this._LbParam3.Size = new System.Drawing.Size(45, 15);
            this._LbParam3.TabIndex = 2;
            this._LbParam3.Text = "参数3";
            // 
            // _KVBParam1
            // 
            this._KVBParam1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam1.BorderWidth = 1;
            this._KVBParam1.ControlRectangle = null;
            this._KVBParam1.DragValid = true;
            this._KVBParam1.DValuesTVBox = null;
            this._KVBParam1.HideEnable = true;
            this._KVBParam1.IsButtonCFGVisibleFlag = false;
            this._KVBParam1.IsDragIn = false;
            this._KVBParam1.IsExpansion = false;
            this._KVBParam1.IsOnlyRead = false;
            this._KVBParam1.IsTreeModel = false;
            this._KVBParam1.Location = new System.Drawing.Point(80, 20);
            this._KVBParam1.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam1.Name = "_KVBParam1";
            this._KVBParam1.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam1.RangeJudgeEnable = true;
            this._KVBParam1.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam1.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam1.SelectedObject = null;
            this._KVBParam1.Size = new System.Drawing.Size(198, 27);
            this._KVBParam1.TabIndex = 0;
            this._KVBParam1.TrackStep = 1D;
            this._KVBParam1.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            // 
            // _KVBParam6
            // 
            this._KVBParam6.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam6.BorderWidth = 1;
            this._KVBParam6.ControlRectangle = null;
            this._KVBParam6.DragValid = true;
            this._KVBParam6.DValuesTVBox = null;
            this._KVBParam6.HideEnable = true;
            this._KVBParam6.IsButtonCFGVisibleFlag = false;
            this._KVBParam6.IsDragIn = false;
            this._KVBParam6.IsExpansion = false;
            this._KVBParam6.IsOnlyRead = false;
            this._KVBParam6.IsTreeModel = false;
            this._KVBParam6.Location = new System.Drawing.Point(80, 270);
            this._KVBParam6.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam6.Name = "_KVBParam6";
            this._KVBParam6.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam6.RangeJudgeEnable = true;
            this._KVBParam6.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam6.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam6.SelectedObject = null;
            this._KVBParam6.Size = new System.Drawing.Size(198, 27);
            this._KVBParam6.TabIndex = 3;
            this._KVBParam6.TrackStep = 1D;
            this._KVBParam6.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            // 
            // _KVBParam5
            // 
            this._KVBParam5.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam5.BorderWidth = 1;
            this._KVBParam5.ControlRectangle = null;
            this._KVBParam5.DragValid = true;
            this._KVBParam5.DValuesTVBox = null;
            this._KVBParam5.HideEnable = true;
            this._KVBParam5.IsButtonCFGVisibleFlag = false;
            this._KVBParam5.IsDragIn = false;
            this._KVBParam5.IsExpansion = false;
            this._KVBParam5.IsOnlyRead = false;
            this._KVBParam5.IsTreeModel = false;
            this._KVBParam5.Location = new System.Drawing.Point(80, 220);
            this._KVBParam5.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam5.Name = "_KVBParam5";
            this._KVBParam5.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam5.RangeJudgeEnable = true;
            this._KVBParam5.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam5.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam5.SelectedObject = null;
            this._KVBParam5.Size = new System.Drawing.Size(198, 27);
            this._KVBParam5.TabIndex = 2;
            this._KVBParam5.TrackStep = 1D;
            this._KVBParam5.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            // 
            // _KVBParam4
            // 
            this._KVBParam4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam4.BorderWidth = 1;
            this._KVBParam4.ControlRectangle = null;
            this._KVBParam4.DragValid = true;
            this._KVBParam4.DValuesTVBox = null;
            this._KVBParam4.HideEnable = true;
            this._KVBParam4.IsButtonCFGVisibleFlag = false;
            this._KVBParam4.IsDragIn = false;
            this._KVBParam4.IsExpansion = false;
            this._KVBParam4.IsOnlyRead = false;
            this._KVBParam4.IsTreeModel = false;
            this._KVBParam4.Location = new System.Drawing.Point(80, 170);
            this._KVBParam4.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam4.Name = "_KVBParam4";
            this._KVBParam4.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam4.RangeJudgeEnable = true;
            this._KVBParam4.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam4.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam4.SelectedObject = null;
            this._KVBParam4.Size = new System.Drawing.Size(198, 27);
            this._KVBParam4.TabIndex = 1;
            this._KVBParam4.TrackStep = 1D;
            this._KVBParam4.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            // 
            // _KVBParam3
            // 
            this._KVBParam3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._KVBParam3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._KVBParam3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this._KVBParam3.BorderWidth = 1;
            this._KVBParam3.ControlRectangle = null;
            this._KVBParam3.DragValid = true;
            this._KVBParam3.DValuesTVBox = null;
            this._KVBParam3.HideEnable = true;
            this._KVBParam3.IsButtonCFGVisibleFlag = false;
            this._KVBParam3.IsDragIn = false;
            this._KVBParam3.IsExpansion = false;
            this._KVBParam3.IsOnlyRead = false;
            this._KVBParam3.IsTreeModel = false;
            this._KVBParam3.Location = new System.Drawing.Point(80, 120);
            this._KVBParam3.Margin = new System.Windows.Forms.Padding(4);
            this._KVBParam3.Name = "_KVBParam3";
            this._KVBParam3.Padding = new System.Windows.Forms.Padding(1);
            this._KVBParam3.RangeJudgeEnable = true;
            this._KVBParam3.RangeJudgeMaxValue = 1.7976931348623157E+308;
            this._KVBParam3.RangeJudgeMinValue = -1.7976931348623157E+308;
            this._KVBParam3.SelectedObject = null;
            this._KVBParam3.Size = new System.Drawing.Size(198, 27);
            this._KVBParam3.TabIndex = 0;
            this._KVBParam3.TrackStep = 1D;
            this._KVBParam3.ValueItemBoxTextValueType = KI.ProgramEx.ItemUI.KValueItemBoxTextValueType.KValueDouble;
            // 
            // _CmsExecute
            // 
            this._CmsExecute.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._CmsExecute.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TsmExecute,
            this._TsmExecuteTo});
            this._CmsExecute.Name = "_CmsExecute";
            this._CmsExecute.Size = new System.Drawing.Size(124, 52);
            // 
            // _TsmExecute
            // 
            this._TsmExecute.Name = "_TsmExecute";
            this._TsmExecute.Size = new System.Drawing.Size(123, 24);
            this._TsmExecute.Text = "运行";
            this._TsmExecute.Click += new System.EventHandler(this._TsmExecute_Click);
            // 
            // _TsmExecuteTo
            // 
            this._TsmExecuteTo.Name = "_TsmExecuteTo";
            this._TsmExecuteTo.Size = new System.Drawing.Size(123, 24);
            this._TsmExecuteTo.Text = "运行到";
            this._TsmExecuteTo.Click += new System.EventHandler(this._TsmExecuteTo_Click);
            // 
            // _TsmFootPoint
            // 
            this._TsmFootPoint.Name = "_TsmFootPoint";
            this._TsmFootPoint.Size = new System.Drawing.Size(224, 26);
            this._TsmFootPoint.Text = "垂足点";
            this._TsmFootPoint.Click += new System.EventHandler(this.Tsm_Click);
            // 
            // KMeasureParams
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._KRPParam);
            this.Controls.Add(this._KRPProc);
            this.Controls.Add(this._KOperator);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(162)))), ((int)(((byte)(251)))));
            this.Name = "KMeasureParams";
            this.Size = new System.Drawing.Size(628, 650);
            ((System.ComponentModel.ISupportInitialize)(this._KDGProcess)).EndInit();
            this._CmsProcess.ResumeLayout(false);
            this._KRPProc.ResumeLayout(false);
            this._KRPParam.ResumeLayout(false);
            this._KRPParam.PerformLayout();
            this._CmsExecute.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private KI.ProgramEx.UI.KItemOperatorBar _KOperator;
        private KI.ProgramEx.UI.KDataGridView _KDGProcess;
        private System.Windows.Forms.ContextMenuStrip _CmsProcess;
        private System.Windows.Forms.ToolStripMenuItem _TsmLocate;
        private System.Windows.Forms.ToolStripMenuItem _TsmMeasure;
        private KI.ProgramEx.UI.KRoundPanel _KRPProc;
        private KI.ProgramEx.UI.KRoundPanel _KRPParam;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam6;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam5;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam4;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam3;
        private System.Windows.Forms.Label _LbParam6;
        private System.Windows.Forms.Label _LbParam5;
        private System.Windows.Forms.Label _LbParam4;
        private System.Windows.Forms.Label _LbParam3;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam7;
        private System.Windows.Forms.Label _LbParam2;
        private System.Windows.Forms.Label _LbParam7;
        private System.Windows.Forms.Label _LbParam1;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam2;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam1;
        private System.Windows.Forms.ContextMenuStrip _CmsExecute;
        private System.Windows.Forms.ToolStripMenuItem _TsmExecute;
        private System.Windows.Forms.ToolStripMenuItem _TsmExecuteTo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private KI.ProgramEx.ItemUI.KValueItemExBox _KVBParam8;
        private System.Windows.Forms.Label _LbParam8;
        private System.Windows.Forms.ToolStripMenuItem _TsmFindPt;
        private System.Windows.Forms.ToolStripMenuItem _TsmFindLine;
        private System.Windows.Forms.ToolStripMenuItem _TsmFindCircle;
        private System.Windows.Forms.ToolStripMenuItem _TsmPpDist;
        private System.Windows.Forms.ToolStripMenuItem _TsmPlDist;
        private System.Windows.Forms.ToolStripMenuItem _TsmLlDist;
        private System.Windows.Forms.ToolStripMenuItem _TsmIntersection;
        private System.Windows.Forms.ToolStripMenuItem _TsmInterAngle;
        private System.Windows.Forms.ToolStripMenuItem _TsmFootPoint;
    }
}
