/*
 * A WinForms user control that lists a measurement tool's results in a four-column grid and sends
 * the user's edits back to that tool. SetTool must be called first. It binds the KMeasures
 * instance, builds the type-label map, colours, columns and rows, with _UpdateUIFlag set for the
 * whole rebuild. After that, toggling a checkbox calls CheckOutputResult and editing a name calls
 * ModifyOutputResultUsername, both keyed by row index. Grid rows are therefore expected to match
 * the tool's measure indices one to one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using KI.ProgramEx.General;
using KI.ProgramEx.Tool;
using KI.ProgramEx.UI;
using KI.ProgramEx.ResourceInfo.MsgBox;
using KI.ProgramEx.Algorithm;

namespace KMeasures
{
    public class KMeasureResult : UserControl
    {
        #region Variables
        private Label label0;
        private KDataGridView _KDGResult;
        private KRoundPanel _KRPProc;
        KParameterForm _ParameterForm = null;
        private KMeasures _Measures = null;
        /// <summary>
        /// Maps each MType to the label shown in the Type column. InitTypeName fills it and
        /// DataViewGridAddRow reads it by indexer, so a type with no entry throws
        /// KeyNotFoundException while rows are being filled.
        /// </summary>
        private Dictionary<MType, string> _MTypeName = new Dictionary<MType, string>();
        private int _Count = 0;
        /// <summary>
        /// True while SetTool rebuilds the grid, so the CellValueChanged and CellContentClick
        /// handlers ignore the cell writes made by that rebuild.
        /// </summary>
        private bool _UpdateUIFlag = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Method
        public KMeasureResult()
        {
            InitializeComponent();
        }

        public void SetTool(ITool tool)
        {
            // A tool of any other type is ignored, and the previous binding and grid contents stay
            // as they were.
            if (!(tool is KMeasures)) return;
            _Measures = tool as KMeasures;
            // InitTypeName must run before InitDataGridView, because filling the rows looks up
            // each type's label in _MTypeName.
            _UpdateUIFlag = true;
            InitParamName();
            InitTypeName();
            InitCtrlColor();
            InitDataGridView();
            _UpdateUIFlag = false;
        }

        public KParameterForm ParameterForm
        {
            get { return _ParameterForm; }
            set { _ParameterForm = value; }
        }

        private void _KDGResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The text box spans the row header minus 10 px, so the right-aligned 1-based row
            // number sits 10 px from the header's right edge. With RowHeadersWidth = 51, the box
            // is 41 px wide.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
               e.RowBounds.Location.Y,
               _KDGResult.RowHeadersWidth - 10, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                _KDGResult.RowHeadersDefaultCellStyle.Font, rectangle,
                _KDGResult.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        #endregion

        #region Event
        private void _KDGResult_Click(object sender, EventArgs e)
        {
            if (_KDGResult.SelectedCells.Count == 0) return;
            int rowIndex = _KDGResult.CurrentCell.RowIndex;
            if (rowIndex < 0) return;
            KValue.IsExecuteFromTool = true;
            KValue.IsExecuteFromTool = false;
        }

        private void _KDGResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            // Column 0 is the checkbox column and is not sortable, so any sort glyph on it is
            // cleared.
            if (colIndex < 1)
            {
                _KDGResult.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
                return;
            }
            int currentSortIndex = 0;
            // Turns the header's current glyph into a code: None → 0, Ascending → 1, Descending →
            // -1.
            switch (_KDGResult.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
            {
                case SortOrder.None:
                    currentSortIndex = 0;
                    break;
                case SortOrder.Ascending:
                    currentSortIndex = 1;
                    break;
                case SortOrder.Descending:
                    currentSortIndex = -1;
                    break;
            }
            // The column index is shifted by 2, so Type (column 2) becomes 0 and Results (column
            // 3) becomes 1. A click on Name (column 1) passes -1.
            GetValueSortIndice(colIndex - 2, currentSortIndex);
        }

        private void _KDGResult_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_UpdateUIFlag) return;
            int rowIndex = e.RowIndex;
            if (rowIndex < 0) return;
            // Only the Name column (index 1) is editable, and its new text is pushed to the tool
            // at the same row index.
            if (e.ColumnIndex == 1)
            {
                if (rowIndex < 0 || rowIndex >= _KDGResult.Rows.Count) return;
                string username = _KDGResult.Rows[rowIndex].Cells[1].Value.ToString();
                _Measures.ModifyOutputResultUsername(rowIndex, username);
            }
        }

        private void _KDGResult_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_UpdateUIFlag) return;
            int rowIndex = e.RowIndex;
            // CheckBox
            if (e.ColumnIndex == 0)
            {
                if (rowIndex < 0 || rowIndex >= _KDGResult.Rows.Count) return;
                string username = _KDGResult.Rows[rowIndex].Cells[1].Value.ToString();
                // The new state is the inverse of the tool's own OutputResults entry, not of the
                // cell value, so the tool's list decides the toggle.
                bool check = !_Measures.OutputResults[rowIndex];
                // Checking a row whose name is empty is refused: an error box is shown and the
                // cell is forced back to unchecked. Unchecking is always passed through to the
                // tool.
                if (username == "" && check)
                {
                    check = false;
                    KMessageBox.Show("请先添加参数名", KMsgType.Error, MessageBoxButtons.OK);
                }
                else
                {
                    _Measures.CheckOutputResult(rowIndex, username, check);
                }
                // 更新选中状态
                CheckSelectValue(rowIndex, check);
            }
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            if (_KDGResult.SelectedCells.Count == 0) return;
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
        }

        private void ButtonAdd_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void ButtonSetting_Click(object sender, EventArgs e)
        {
            CheckAll(!CheckedAll());
        }
        #endregion

        #region DataGridViewMethods
        private void InitParamName()
        {
        }

        private void InitTypeName()
        {
            _MTypeName.Clear();
            _MTypeName.Add(MType.None, "无");
            _MTypeName.Add(MType.Point, "找点");
            _MTypeName.Add(MType.Line, "找线");
            _MTypeName.Add(MType.Circle, "找圆");
            _MTypeName.Add(MType.PpDist, "点点距");
            _MTypeName.Add(MType.PlDist, "点线距");
            _MTypeName.Add(MType.LlDist, "线线距");
            _MTypeName.Add(MType.Intersection, "线交点");
            _MTypeName.Add(MType.InterAngle, "线夹角");
            _MTypeName.Add(MType.FootPoint, "垂足点");
        }

        private void InitCtrlColor()
        {
            // The grid background is BackColor shifted by an offset of 20, and the panel text
            // colour is BackColor inverted. This keeps both readable against whatever the host
            // sets.
            Color backColor = KAlgorithm.General.GetOffsetColor(this.BackColor, 20, true);
            Color fontColor = KAlgorithm.Convert.InvertColour(this.BackColor);
            _KDGResult.BackgroundColor = backColor;
            _KRPProc.SetBackForeColor(backColor, fontColor);
        }

        private void InitDataGridView()
        {
            UpdateDataGridViewColumn();
            UpdateDataGridView();
        }

        /// <summary>
        /// Appends a checked row that holds only a name, and finds the new row's index from
        /// Rows.Count - 1.
        /// </summary>
        private void DataViewGridAddRow(string name)
        {
            _KDGResult.Rows.Add();
            int index = _KDGResult.Rows.Count - 1;
            _KDGResult.Rows[index].Cells[0].Value = true;
            _KDGResult.Rows[index].Cells[1].Value = name;
            // RowsDefaultCellStyle applies to the whole grid, so setting it on each add only sets
            // the same grid-wide alignment again.
            _KDGResult.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        private void AddColumnText(KDataGridView datagridview, string titleName, int width, bool isReadOnly = true)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = titleName;
            column.Width = width;
            column.HeaderText = titleName;
            column.ReadOnly = isReadOnly;
            // With Programmatic mode, clicking a header does not sort by itself; only the glyph
            // handling in _KDGResult_ColumnHeaderMouseClick responds.
            column.SortMode = DataGridViewColumnSortMode.Programmatic;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            datagridview.Columns.Add(column);
        }

        private void AddColumnCheckBox(KDataGridView datagridview, string titleName, int width)
        {
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            column.Name = titleName;
            column.HeaderText = titleName;
            column.Width = width;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            datagridview.Columns.Add(column);
        }

        /// <summary>
        /// Column order is fixed at 0 Select, 1 Name (editable), 2 Type, 3 Results. The event
        /// handlers and DataViewGridAddRow address cells by these indices. KTranslator chooses
        /// between the Chinese and the English header text.
        /// </summary>
        private void UpdateDataGridViewColumn()
        {
            _KDGResult.Columns.Clear();
            AddColumnCheckBox(_KDGResult, KTranslator.GetTranslatorWord("选择", "Select"), 60);
            AddColumnText(_KDGResult, KTranslator.GetTranslatorWord("名称", "Name"), 150, false);
            AddColumnText(_KDGResult, KTranslator.GetTranslatorWord("类型", "Type"), 100, true);
            AddColumnText(_KDGResult, KTranslator.GetTranslatorWord("结果", "Results"), 235, true);
        }

        /// <summary>
        /// Clears the rows and refills them from GetMeasureInfo for indices 0 to MeasureCount - 1,
        /// so row i always shows measure i. It does not set _UpdateUIFlag itself.
        /// </summary>
        public void UpdateDataGridView()
        {
            _KDGResult.Rows.Clear();
            int num = _Measures.MeasureCount;
            bool check;
            string username;
            MType type;
            string value = "";
            for (int i = 0; i < num; i++)
            {
                _Measures.GetMeasureInfo(i, out check, out username, out type, out value);
                DataViewGridAddRow(i, check, username, type, value);
            }
        }

        /// <summary>
        /// Writes to Rows[index] right after Rows.Add. This relies on rows being added in order to
        /// a grid that was empty, so the new row sits at index.
        /// </summary>
        private void DataViewGridAddRow(int index, bool check, string name, MType type, string value)
        {
            _KDGResult.Rows.Add();
            _KDGResult.Rows[index].Cells[0].Value = check;
            _KDGResult.Rows[index].Cells[1].Value = name;
            _KDGResult.Rows[index].Cells[2].Value = _MTypeName[type];
            _KDGResult.Rows[index].Cells[3].Value = value;
            _KDGResult.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Writes value into column 2 of the given row; an index outside the grid does nothing.
        /// </summary>
        private void UpdateCentersValue(int index, string value)
        {
            if (index >= 0 && index < _KDGResult.Rows.Count)
            {
                _KDGResult.Rows[index].Cells[2].Value = value;
            }
        }

        /// <summary>
        /// Sets the checkbox cell of one row; an index outside the grid is ignored. Called after a
        /// click so the cell matches the state the tool accepted or the forced false.
        /// </summary>
        private void CheckSelectValue(int index, bool check = true)
        {
            if (index >= 0 && index < _KDGResult.Rows.Count)
            {
                _KDGResult.Rows[index].Cells[0].Value = check;
            }
        }

        private void GetValueSortIndice(int index, int mode = 1) { }

        private bool CheckedAll() { return true; }

        private void CheckAll(bool check) { }

        private int GetSelectIndex(int index)
        {
            int topIndex = -1;
            int currentCount = 0;
            for (int i = 0; i <= index; i++)
            {
                currentCount++;
            }
            return topIndex;
        }

        private void CheckIndex(int index) { }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The grid and the panel are built with this.components as their container, so disposing
        /// the container here disposes them before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the title label above a rounded panel that hosts the grid. It sets the header,
        /// cell and row-header styles and wires the five grid events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.label0 = new Label();
            this._KDGResult = new KDataGridView(this.components);
            this._KRPProc = new KRoundPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._KDGResult)).BeginInit();
            this._KRPProc.SuspendLayout();
            this.SuspendLayout();
            // 
            // label0
            // 
            this.label0.AutoSize = true;
            this.label0.Font = new Font("微软雅黑", 12F);
            this.label0.ForeColor = Color.FromArgb(78, 162, 251);
            this.label0.Location = new Point(15, 15);
            this.label0.Margin = new Padding(4, 0, 4, 0);
            this.label0.Name = "label0";
            this.label0.Size = new Size(92, 27);
            this.label0.TabIndex = 68;
            this.label0.Text = "结果输出";
            // 
            // _KDGResult
            // 
            this._KDGResult.AllowDrop = true;
            this._KDGResult.AllowUserToAddRows = false;
            this._KDGResult.AllowUserToDeleteRows = false;
            this._KDGResult.BorderStyle = BorderStyle.None;
            this._KDGResult.BorderWidth = 1;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this._KDGResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this._KDGResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._KDGResult.ComboxExValid = false;
            this._KDGResult.ControlRectangle = null;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(78, 162, 251);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this._KDGResult.DefaultCellStyle = dataGridViewCellStyle2;
            this._KDGResult.IsDragIn = false;
            this._KDGResult.Location = new Point(2, 3);
            this._KDGResult.Name = "_KDGResult";
            this._KDGResult.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this._KDGResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this._KDGResult.RowHeadersWidth = 51;
            this._KDGResult.RowTemplate.Height = 27;
            this._KDGResult.Size = new Size(598, 324);
            this._KDGResult.TabIndex = 74;
            this._KDGResult.ValueItemExBoxValid = false;
            this._KDGResult.CellContentClick += new DataGridViewCellEventHandler(this._KDGResult_CellContentClick);
            this._KDGResult.CellValueChanged += new DataGridViewCellEventHandler(this._KDGResult_CellValueChanged);
            this._KDGResult.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this._KDGResult_ColumnHeaderMouseClick);
            this._KDGResult.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this._KDGResult_RowPostPaint);
            this._KDGResult.Click += new EventHandler(this._KDGResult_Click);
            // 
            // _KRPProc
            // 
            this._KRPProc.BackColor = Color.Transparent;
            this._KRPProc.BorderColor = Color.FromArgb(78, 162, 251);
            this._KRPProc.BorderWidth = 0F;
            this._KRPProc.Controls.Add(this._KDGResult);
            this._KRPProc.EnterBackColor = Color.White;
            this._KRPProc.HoverBackColor = Color.WhiteSmoke;
            this._KRPProc.Location = new Point(25, 55);
            this._KRPProc.Name = "_KRPProc";
            this._KRPProc.PressBackColor = Color.LightGray;
            this._KRPProc.Radius = 12;
            this._KRPProc.Size = new Size(604, 330);
            this._KRPProc.TabIndex = 0;
            // 
            // KMeasureResult
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this._KRPProc);
            this.Controls.Add(this.label0);
            this.ForeColor = Color.FromArgb(78, 162, 251);
            this.Name = "KMeasureResult";
            this.Size = new Size(645, 439);
            ((System.ComponentModel.ISupportInitialize)(this._KDGResult)).EndInit();
            this._KRPProc.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
