/*
 * Edits the ordered list of measurement steps held by a KMeasures tool. A grid shows one row per
 * step, a context menu adds steps by name, the operator bar deletes and reorders them, and eight
 * label and value-box pairs edit the parameters of the selected step. SetTool must run first: it
 * binds the tool, wires the bar, sets colours, fills the grid and builds the name-to-type map.
 * Selecting a row runs UpdateParamSetUI, which reads the step's parameters from the tool, rebuilds
 * _Value and binds the boxes to it while _UpdateUIFlag blocks write-back. User edits travel back
 * through the KVBn handlers and GetValueExItemValue to ModifyParameter, but only after
 * ParameterForm has been assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using KI.ProgramEx;
using KI.ProgramEx.Algorithm;
using KI.ProgramEx.General;
using KI.ProgramEx.ItemUI;
using KI.ProgramEx.ObjectValue;
using KI.ProgramEx.Tool;
using KI.ProgramEx.UI;

namespace KMeasures
{
    public partial class KMeasureParams: UserControl
    {
        #region Members
        /// <summary>
        /// Text colour for step names and panels, set in InitCtrlColor as the inverse of BackColor;
        /// rows added before InitCtrlColor runs would not get it.
        /// </summary>
        private Color _ForeColor;
        private KParameterForm _ParameterForm = null;
        private KMeasures _Measures = null;
        /// <summary>
        /// Holds the entries P1..Pn that the value boxes display for the selected step; it is
        /// cleared and rebuilt on every selection.
        /// </summary>
        private KDValues _Value = null;
        /// <summary>
        /// True while this control writes into the boxes itself, so their change events do not send
        /// those values back to the tool.
        /// </summary>
        private bool _UpdateUIFlag = false;
        /// <summary>
        /// Used by ColorNoRefProcessCell for step names whose reference lookup reports no
        /// parameter.
        /// </summary>
        private Color _NoneColor = Color.Red;
        private Color _NoCheckedColor = Color.Yellow;
        private string _CurrentProc = "";
        /// <summary>
        /// Backing field for CurrentIndex; -1 means no step is selected. Some code reads it
        /// directly, while writes through the property also reach the tool.
        /// </summary>
        private int _CurrentIndex = -1;
        private int _ProcIndex = -1;
        /// <summary>
        /// Maps each add-menu item text to a step type; AddProcessToTool indexes it directly, so a
        /// menu text missing here throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, MType> _MTypeName = new Dictionary<string, MType>();

        /// <summary>
        /// 当前选中的模块索引，同步到工具
        /// </summary>
        private int CurrentIndex
        {
            get { return _CurrentIndex; }
            // The setter mirrors the index into the tool, so the tool and the grid agree on the
            // selected step; before SetTool only the local field changes.
            set
            {
                _CurrentIndex = value;
                if (_Measures != null)
                {
                    _Measures.CurrentIndex = value;
                }
            }
        }
        #endregion

        #region Construction
        public KMeasureParams()
        {
            InitializeComponent();

            // _Value exists from construction, so ValueExSelectObject and the UpdateDValuesParam
            // overloads never see null.
            _Value = new KDValues();
        }
        #endregion

        #region function on form properity
        /// <summary>
        /// 设置显示工具句柄指针
        /// </summary>
        /// <param name="tool">显示工具句柄指针</param>
        public void SetTool(ITool tool)
        {
            // Any other tool type is ignored, and all earlier state is kept.
            if (!(tool is KMeasures)) return;

            _Measures = tool as KMeasures;

            // Raised for the whole setup so value boxes that fire change events during
            // initialisation do not write into the tool.
            _UpdateUIFlag = true;
            // The order matters: InitCtrlColor sets _ForeColor before InitDataGridView colours the
            // rows, and ShowParamCtrl(0) hides every pair before UpdateParamSetUI shows as many as
            // the selected step needs. A second call would subscribe the bar handlers again and
            // append the tool's rows again.
            InitBarButton();
            InitCtrlColor();
            ShowParamCtrl(0);
            InitDataGridView();
            SetInputParam();
            
            _UpdateUIFlag = false;
        }

        private void SetInputParam()
        {
            // Clearing first keeps Dictionary.Add from throwing ArgumentException on duplicate
            // keys when SetInputParam runs again.
            _MTypeName.Clear();
            _MTypeName.Add("找点", MType.Point);
            _MTypeName.Add("找线", MType.Line);
            _MTypeName.Add("找圆", MType.Circle);
            _MTypeName.Add("点点距", MType.PpDist);
            _MTypeName.Add("点线距", MType.PlDist);
            _MTypeName.Add("线线距", MType.LlDist);
            _MTypeName.Add("线交点", MType.Intersection);
            _MTypeName.Add("线夹角", MType.InterAngle);
            _MTypeName.Add("垂足点", MType.FootPoint);
        }

        /// <summary>
        /// 设置参数调节窗体句柄
        /// </summary>
        public KParameterForm ParameterForm
        {
            get { return _ParameterForm; }
            // The value-box change events are subscribed in SetValExTag, so edits in the boxes
            // reach the tool only after this property has been assigned.
            set
            {
                _ParameterForm = value;
                SetValExTag();
            }
        }
        #endregion

        #region function
        /// <summary>
        /// DataGridView绘制行标题函数
        /// </summary>
        private void _KDGProcess_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Writes the 1-based row number right-aligned in the row header, 4 pixels short of its
            // width; row 0 shows "1".
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, _KDGProcess.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), _KDGProcess.RowHeadersDefaultCellStyle.Font, rectangle, _KDGProcess.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// 【向下】按键相应函数
        /// </summary>
        private void ButtonDown_Click(object sender, EventArgs e)
        {
            // A down move is carried out as an exchange of the next row with its predecessor; the
            // result form is then refreshed.
            ExChangeMeasures(false);
            _Measures.UpdateResultForm();
        }

        /// <summary>
        /// 【向上】按键相应函数
        /// </summary>
        private void ButtonUp_Click(object sender, EventArgs e)
        {
            ExChangeMeasures(true);
            _Measures.UpdateResultForm();
        }

        /// <summary>
        /// 【删除】按键相应函数
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            // Without a selection there is no row to remove.
            if (_KDGProcess.SelectedCells.Count == 0) return;

            int index = _KDGProcess.CurrentCell.RowIndex;

            // The step is removed from the tool first and the grid row afterwards, so that row i
            // keeps matching tool index i.
            if (RemoveProcess(index))
            {
                _KDGProcess.Rows.RemoveAt(index);
                // This reads whichever cell the grid reports as current after the removal, then
                // reselects and recolours from there.
                UpdateParamUIAftRemoveProcess();
                _Measures.UpdateResultForm();
            }
        }

        /// <summary>
        /// 【添加】按键相应函数
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 【添加】按键菜单显示
        /// </summary>
        private void ButtonAdd_MouseDown(object sender, MouseEventArgs e)
        {
            // The add menu opens on mouse down at the click point, converted to screen coordinates
            // through _KOperator; the bar's Click handler for this button does nothing.
            _CmsProcess.Show(_KOperator.PointToScreen(e.Location));
        }

        /// <summary>
        /// 节点右键菜单相应函数
        /// </summary>
        private void _KDGProcess_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    // This checks the grid's current cell rather than e.RowIndex and
                    // e.ColumnIndex, so the run menu opens only when the current cell lies in the
                    // name column of a real row.
                    if (_KDGProcess.SelectedCells.Count == 0) return;

                    if (_KDGProcess.CurrentCell.ColumnIndex == 1)
                    {
                        int index = _KDGProcess.CurrentCell.RowIndex;
                        if (index < 0) return;
                        _CmsExecute.Show(MousePosition.X, MousePosition.Y);
                    }
                    break;
            }
        }

        /// <summary>
        /// 右键菜单模块增加相应函数
        /// </summary>
        private void Tsm_Click(object sender, EventArgs e)
        {
            // Only submenu entries have an OwnerItem, so the two top-level group items never add a
            // step. The entry's Text is used as the key into _MTypeName.
            if ((sender as ToolStripMenuItem).OwnerItem != null)
            {
                string pn = (sender as ToolStripMenuItem).Text;
                AddProcess(pn);
                _Measures.UpdateResultForm();
            }
        }

        /// <summary>
        /// 执行相应函数
        /// </summary>
        private void _TsmExecute_Click(object sender, EventArgs e)
        {
            // Run uses ExecuteMode 2 and run-to uses 1, and both restore 0 afterwards; the static
            // IsExecuteFromTool flag is raised only for the call. There is no try/finally, so an
            // exception from Execute leaves both values set.
            KValue.IsExecuteFromTool = true;
            _Measures.ExecuteMode = 2;
            _Measures.Execute();
            _Measures.ExecuteMode = 0;
            KValue.IsExecuteFromTool = false;

            // Only Run refreshes the result form afterwards; run-to does not.
            _Measures.UpdateResultForm();
        }

        /// <summary>
        /// 执行到相应函数
        /// </summary>
        private void _TsmExecuteTo_Click(object sender, EventArgs e)
        {
            KValue.IsExecuteFromTool = true;
            _Measures.ExecuteMode = 1;
            _Measures.Execute();
            _Measures.ExecuteMode = 0;
            KValue.IsExecuteFromTool = false;
        }

        /// <summary>
        /// DataGridView单元格依次单击消息响应函数
        /// </summary>
        private void _KDGProcess_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_KDGProcess.SelectedCells.Count == 0) return;

            // A click in the enable column (0) has no handling here. Only a click in the name
            // column changes the selected step.
            if (_KDGProcess.CurrentCell.ColumnIndex == 0)
            {

            }
            else if (_KDGProcess.CurrentCell.ColumnIndex == 1)
            {
                int index = _KDGProcess.CurrentCell.RowIndex;
                if (index >= 0)
                {
                    // The tool's current index is updated before the panel is rebuilt, so
                    // ModifyParameter calls made afterwards reach this step.
                    CurrentIndex = index;
                    UpdateParamSetUI(index);
                }

                ColorNoRefProcessCell(index);
            }
        }

        private void _KDGProcess_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// k1参数发生改变消息相应函数
        /// </summary>
        private void KVB1_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            // Box n writes zero-based parameter n-1. The first two handlers also recolour the row,
            // because for the two-object step types these boxes hold the only parameters, which
            // are the referenced steps.
            GetValueExItemValue(0);

            ColorNoRefProcessCell(_CurrentIndex);
        }

        /// <summary>
        /// k2参数发生改变消息相应函数
        /// </summary>
        private void KVB2_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            GetValueExItemValue(1);

            ColorNoRefProcessCell(_CurrentIndex);
        }

        /// <summary>
        /// k3参数发生改变消息相应函数
        /// </summary>
        private void KVB3_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            GetValueExItemValue(2);
        }

        /// <summary>
        /// k4参数发生改变消息相应函数
        /// </summary>
        private void KVB4_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            GetValueExItemValue(3);
        }

        /// <summary>
        /// k5参数发生改变消息相应函数
        /// </summary>
        private void KVB5_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            GetValueExItemValue(4);
        }

        /// <summary>
        /// k6参数发生改变消息相应函数
        /// </summary>
        private void KVB6_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            GetValueExItemValue(5);
        }
        /// <summary>
        /// k7参数发生改变消息相应函数
        /// </summary>
        private void KVB7_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            GetValueExItemValue(6);
        }

        /// <summary>
        /// k8参数发生改变消息相应函数
        /// </summary>
        private void KVB8_ValueItemChanged(object sender, EventArgs e)
        {
            if (_UpdateUIFlag) return;

            GetValueExItemValue(7);
        }
        #endregion

        #region Sub Function
        /// <summary>
        /// 初始化【ItemCotrolBar】控件功能
        /// </summary>
        private void InitBarButton()
        {
            // Five bar buttons are hidden. Add, delete, up and down are wired; Add also opens the
            // menu on mouse down.
            _KOperator.ButtonCopy.Visible = false;
            _KOperator.ButtonMoveTo.Visible = false;
            _KOperator.ButtonViewer.Visible = false;
            _KOperator.ButtonCopyTo.Visible = false;
            _KOperator.ButtonSetting.Visible = false;

            _KOperator.ButtonAdd.Click += ButtonAdd_Click;
            _KOperator.ButtonDelete.Click += ButtonDelete_Click;
            _KOperator.ButtonUp.Click += ButtonUp_Click;
            _KOperator.ButtonDown.Click += ButtonDown_Click;
            _KOperator.ButtonAdd.MouseDown += ButtonAdd_MouseDown;
        }

        /// <summary>
        /// 初始化模块显示颜色
        /// </summary>
        private void InitCtrlColor()
        {
            // The panel colour is BackColor shifted by 20 through GetOffsetColor, and the text
            // colour is its inversion.
            Color backColor = KAlgorithm.General.GetOffsetColor(BackColor, 20, true);

            _ForeColor = KAlgorithm.Convert.InvertColour(BackColor);

            _KDGProcess.BackgroundColor = backColor;

            // The foreach casts each item to ToolStripMenuItem, so adding a separator or any other
            // item type to these menus would throw InvalidCastException.
            foreach (ToolStripMenuItem tsm in _CmsProcess.Items)
            {
                tsm.BackColor = backColor;
                tsm.ForeColor = _KDGProcess.ForeColor;
                foreach (ToolStripMenuItem tsmItem in tsm.DropDownItems)
                {
                    tsmItem.BackColor = backColor;
                    tsmItem.ForeColor = _KDGProcess.ForeColor;
                }
            }

            foreach (ToolStripMenuItem tsm in _CmsExecute.Items)
            {
                tsm.BackColor = backColor;
                tsm.ForeColor = _KDGProcess.ForeColor;
            }

            _KRPProc.SetBackForeColor(backColor, _ForeColor);
            _KRPParam.SetBackForeColor(backColor, _ForeColor);

            string items;
            // Controls are found by name ("_LbParam1" to "_KVBParam8") with a search of all
            // children, and [0] is taken unchecked; renaming a designer control makes Find return
            // an empty array, and the index throws.
            for (int i = 1; i < 9; i++)
            {
                items = "_LbParam" + i.ToString();
                ((Label)this.Controls.Find(items, true)[0]).BackColor = backColor;

                // Each box is made visible and its helper buttons are hidden; visibility is reset
                // later by ShowParamCtrl.
                items = "_KVBParam" + i.ToString();
                ((KValueItemExBox)this.Controls.Find(items, true)[0]).SetBackForeColor(backColor, _ForeColor);
                ((KValueItemExBox)this.Controls.Find(items, true)[0]).Visible = true;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonCalcutator.Visible = false;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonJudge.Visible = false;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonMove.Visible = false;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonRefToolID.Visible = false;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonStringEditor.Visible = false;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonClearRef.Visible = false;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonTransf.Visible = false;
                ((KValueItemBox)this.Controls.Find(items, true)[0]).ButtonRefValue.Visible = false;
            }
        }

        /// <summary>
        /// 初始化DataGridView控件
        /// </summary>
        private void InitDataGridView()
        {
            _KDGProcess.VSrcroll.Visible = true;
            _KDGProcess.VSrcroll.Enabled = true;

            // One row is added per tool measure name, in order, so grid row i stands for tool step
            // i.
            for (int i = 0; i < _Measures.MeasureNames.Count; i++)
            {
                DataViewGridAddRow(_Measures.MeasureNames[i]);
            }

            // The last step is selected. With no steps, CurrentIndex becomes -1, no cell is made
            // current, and UpdateParamSetUI still runs with -1.
            CurrentIndex = _Measures.MeasureNames.Count - 1;
            if (_CurrentIndex >= 0) _KDGProcess.CurrentCell = _KDGProcess.Rows[_CurrentIndex].Cells[1];
            UpdateParamSetUI(_CurrentIndex);
        }

        /// <summary>
        /// 定位模块控制参数界面，控遵守理与参数对应
        /// </summary>
        /// <param name="count">显示参数数量</param>
        private void ShowParamCtrl(int count = 0)
        {
            // Shows the first count label and box pairs and hides the rest; for example, count 4
            // shows pairs 1 to 4 and hides 5 to 8, and count 0 hides all.
            string items; 
            for (int i = 1; i < 9; i++)
            {
                bool show = i <= count;
                items = "_LbParam" + i.ToString();
                ((Label)this.Controls.Find(items, true)[0]).Visible = show;
                items = "_KVBParam" + i.ToString();
                ((KValueItemExBox)this.Controls.Find(items, true)[0]).Visible = show;
            }
        }

        /// <summary>
        /// 设置参数文本显示内容
        /// </summary>
        /// <param name="type">模块类型枚举</param>
        private void SetParamText(MType type)
        {
            // Point steps get 4 labels, Line and Circle 8, and the two-object types 2. Any other
            // type leaves the labels unchanged; extra labels keep older text but are hidden by
            // ShowParamCtrl.
            List<string> pars = new List<string>();
            switch (type)
            {
                case MType.Point:
                    pars = new List<string> { "平滑", "阈值", "极性", "选择"};
                    break;
                case MType.Line:
                case MType.Circle:
                    pars = new List<string> { "长轴长", "短轴长", "平滑", "阈值", "极性", "选择", "卡尺数", "最小分数" };
                    break;
                case MType.PpDist:
                case MType.PlDist:
                case MType.LlDist:
                case MType.Intersection:
                case MType.InterAngle:
                case MType.FootPoint:
                    pars = new List<string> { "对象1", "对象2" };
                    break;
                default:
                    break;
            }

            string items,parname;
            for (int i = 0; i < pars.Count; i++)
            {
                parname = pars[i];
                items = "_LbParam" + (i + 1).ToString();
                ((Label)this.Controls.Find(items, true)[0]).Text = parname;
            }
        }

        /// <summary>
        /// 设置【值物件】控件的tag属性
        /// </summary>
        private void SetValExTag()
        {
            // Labels are tagged with the parameter form and boxes with the parameter panel;
            // expansion is switched off for each box.
            string items;
            for (int i = 1; i < 9; i++)
            {
                items = "_LbParam" + i.ToString();
                ((Label)this.Controls.Find(items, true)[0]).Tag = _ParameterForm;
                items = "_KVBParam" + i.ToString();
                ((KValueItemExBox)this.Controls.Find(items, true)[0]).Tag = _KRPParam;
                ((KValueItemExBox)this.Controls.Find(items, true)[0]).IsExpansion = false;
            }

            // The combo-box selection and the text-box text of each box both feed the same
            // handler; GetValueExItemValue decides from the step type which of the two it reads.
            _KVBParam1.ComboBoxValue.SelectedValueChanged += KVB1_ValueItemChanged;
            _KVBParam2.ComboBoxValue.SelectedValueChanged += KVB2_ValueItemChanged;
            _KVBParam3.ComboBoxValue.SelectedValueChanged += KVB3_ValueItemChanged;
            _KVBParam4.ComboBoxValue.SelectedValueChanged += KVB4_ValueItemChanged;
            _KVBParam5.ComboBoxValue.SelectedValueChanged += KVB5_ValueItemChanged;
            _KVBParam6.ComboBoxValue.SelectedValueChanged += KVB6_ValueItemChanged;
            _KVBParam7.ComboBoxValue.SelectedValueChanged += KVB7_ValueItemChanged;
            _KVBParam8.ComboBoxValue.SelectedValueChanged += KVB8_ValueItemChanged;

            _KVBParam1.TextBoxValue.TextChanged += KVB1_ValueItemChanged;
            _KVBParam2.TextBoxValue.TextChanged += KVB2_ValueItemChanged;
            _KVBParam3.TextBoxValue.TextChanged += KVB3_ValueItemChanged;
            _KVBParam4.TextBoxValue.TextChanged += KVB4_ValueItemChanged;
            _KVBParam5.TextBoxValue.TextChanged += KVB5_ValueItemChanged;
            _KVBParam6.TextBoxValue.TextChanged += KVB6_ValueItemChanged;
            _KVBParam7.TextBoxValue.TextChanged += KVB7_ValueItemChanged;
            _KVBParam8.TextBoxValue.TextChanged += KVB8_ValueItemChanged;
        }


        #region 添加模块相关操作函数
        /// <summary>
        /// 添加模块流程
        /// </summary>
        /// <param name="name">模块名称</param>
        private void AddProcess(string name)
        {
            // AddProcessToTool returns true in every case, so the row is always appended, made
            // current and coloured, and the panel then shows its parameters.
            if (AddProcessToTool(name))
            {
                DataViewGridAddRow(name);
                _KDGProcess.CurrentCell = _KDGProcess.Rows[_KDGProcess.Rows.Count - 1].Cells[1];
                CurrentIndex = _KDGProcess.Rows.Count - 1;
                ColorNoRefProcessCell(CurrentIndex);

                UpdateParamSetUI(_KDGProcess.Rows.Count - 1);
            }
        }

        /// <summary>
        /// 在DataGridView添加一行
        /// </summary>
        /// <param name="name">模块名称</param>
        private void DataViewGridAddRow(string name)
        {
            // Each new row starts enabled in the checkbox column and shows its name in the
            // inverted text colour.
            _KDGProcess.Rows.Add();
            int index = _KDGProcess.Rows.Count - 1;
            bool enable = true;

            _KDGProcess.Rows[index].Cells[0].Value = enable;
            _KDGProcess.Rows[index].Cells[1].Value = name;
            DataGridViewCell cell = _KDGProcess.Rows[index].Cells[1];
            cell.Style.ForeColor = _ForeColor;
            cell.Style.SelectionForeColor = _ForeColor;

            EnableProcessCell(index, enable);

            // The default row alignment is set on every add; the value does not change between
            // calls.
            _KDGProcess.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 在工具里面添加模块
        /// </summary>
        /// <param name="name">添加模块名称</param>
        private bool AddProcessToTool(string name)
        {
            MType mType = _MTypeName[name];
            _Measures.AddMeasure(name, mType);
            return true;
        }

        /// <summary>
        /// 在工具里面删除模块
        /// </summary>
        /// <param name="index">删除模块索引</param>
        private bool RemoveProcess(int index)
        {
            // The tool removes a step only when the index is below its count. True is returned
            // either way, so the caller removes the grid row in every case.
            if (index < _Measures.MeasureCount)
            {
                _Measures.RemoveMeasure(index);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 两行数据相互交换
        /// </summary>
        /// <param name="up">交换上下方向</param>
        private bool ExChangeMeasures(bool up = true)
        {
            // For a down move the index is first advanced, so the rest of the method always swaps
            // the current row with the one above. Example: row 2 down gives index 3 and swaps rows
            // 3 and 2, leaving the step on row 3; row 2 up swaps rows 2 and 1, then the index
            // becomes 1.
            if (!up) CurrentIndex += 1;

            // Row 0 cannot move up, and for the last row the advanced index equals the count; in
            // both cases the index is restored and nothing is swapped.
            if (_CurrentIndex < 1 || _CurrentIndex >= _Measures.MeasureCount)
            {
                if (!up) CurrentIndex -= 1;
                return false;
            }

            if (_Measures.ExChangeMeasures(_CurrentIndex))
            {
                // Only the name column is swapped in the grid; the enable checkbox stays on its
                // row.
                string tname = Convert.ToString(_KDGProcess.Rows[_CurrentIndex].Cells[1].Value);
                _KDGProcess.Rows[_CurrentIndex].Cells[1].Value = _KDGProcess.Rows[_CurrentIndex - 1].Cells[1].Value;
                _KDGProcess.Rows[_CurrentIndex - 1].Cells[1].Value = tname;
                // Both rows are recoloured, because their positions in the step order have
                // changed.
                ColorNoRefProcessCell(_CurrentIndex);
                ColorNoRefProcessCell(_CurrentIndex - 1);

                if (up)
                {
                    CurrentIndex = _CurrentIndex - 1;
                    _KDGProcess.Rows[_CurrentIndex].Cells[1].Selected = true;
                    _KDGProcess.Rows[_CurrentIndex + 1].Cells[1].Selected = false;
                }
                else
                {
                    _KDGProcess.Rows[_CurrentIndex].Cells[1].Selected = true;
                    _KDGProcess.Rows[_CurrentIndex - 1].Cells[1].Selected = false;
                }
                _KDGProcess.CurrentCell = _KDGProcess.Rows[_CurrentIndex].Cells[1];

                // The panel is rebuilt for the step now selected, whether it moved up or down.
                UpdateParamSetUI(_CurrentIndex);
            }
            return true;
        }

        private void UpdateParamUIAftRemoveProcess()
        {
            if (_KDGProcess.SelectedCells.Count == 0) return;

            int index = _KDGProcess.CurrentCell.RowIndex;

            // After a removal the steps below the removed one shift up, so every row from the new
            // current index down is recoloured.
            if (index >= 0)
            {
                CurrentIndex = index;

                UpdateParamSetUI(index);
                ColorDownNoRefProcessCell(index);
            }
        }

        /// <summary>
        /// 显示参数列表
        /// </summary>
        /// <param name="index">显示参数所的索引，输入实际索引</param>
        private void DisplayParam(int index)
        {

        }

        /// <summary>
        /// 更新控制调节参数界面
        /// </summary>
        /// <param name="indice">显示参数列表索引 </param>
        /// 显示参数所的索引，输入实际索引
        private void UpdateParamSetUI(int indice)
        {
            List<double> pars = new List<double>(); 
            List<int> refindice1 = new List<int>();
            List<int> refindice2 = new List<int>();
            List<string> names1 = new List<string>();
            List<string> names2 = new List<string>();

            // If the tool cannot give the step's parameters, the panel keeps whatever it showed
            // before.
            bool retFlag = _Measures.GetCtrlParameters(indice, out pars);
            if (!retFlag) return;

            ShowParamCtrl(pars.Count);

            MType type = _Measures.GetMeasureType(indice);

            SetParamText(type);
            // The check depends on the declared order of MType: types before PpDist are filled as
            // numbers and choices, and PpDist and later as references to other steps.
            if (type > MType.None)
            {
                if (type < MType.PpDist)
                {
                    UpdateDValuesParam(type, pars);
                }
                else
                {
                    // The tool provides, for each of the two objects, the indices and names of the
                    // steps that object can refer to.
                    _Measures.LookupRefMeasureTypeIndices(indice, out refindice1, out refindice2, out names1, out names2);
                    UpdateDValuesParam(pars, refindice1, names1, refindice2, names2);
                }
            }

            ValueExSelectObject();

            AdjustParamScope(type);

            // The static flag is raised only while the tool shows the selected step's ROI.
            KValue.IsExecuteFromTool = true;
            _Measures.ShowMeasureROI(indice);
            KValue.IsExecuteFromTool = false;
        }

        /// <summary>
        /// 值物件选择对象
        /// </summary>
        private void ValueExSelectObject()
        {
            // Assigning SelectedObject can raise the boxes' change events; the flag keeps those
            // events from being written back. Box i+1 is bound to key "P(i+1)", the same keys that
            // UpdateDValuesParam creates.
            _UpdateUIFlag = true;
            string items,par;
            for (int i = 0; i < _Value.DValue.Count; i++)
            {
                items = "_KVBParam" + (i+1).ToString();
                par = "P" + (i + 1).ToString();
                ((KValueItemBox)this.Controls.Find(items, true)[0]).SelectedObject = _Value.getOValueFromKey(par);
            }
            _UpdateUIFlag = false;
        }

        /// <summary>
        /// 获取调节参数控件的值
        /// </summary>
        /// <param name="index">所设置的控件索引</param>
        private void GetValueExItemValue(int index)
        {
            if (_UpdateUIFlag)  return;

            string result, items;
            double par = 0;

            items = "_KVBParam" + (index + 1).ToString();

            KValueItemExBox kvb = (KValueItemExBox)this.Controls.Find(items, true)[0];

            // The type of the step at _CurrentIndex decides whether the box's combo text or
            // text-box text is read.
            MType type = _Measures.GetMeasureType(_CurrentIndex);

            // These cases come from the combo box: the first two parameters of the types between
            // Circle and PpDist, parameters 2 and 3 of Point, and parameters 4 and 5 of Line and
            // Circle.
            if ((index < 2 && type > MType.Circle && type < MType.PpDist) ||
                ((index == 2 || index == 3) && type == MType.Point) ||
                ((index == 4 || index == 5) && (type == MType.Line || type == MType.Circle))
                )//Combobox text
            {
                result = kvb.ComboBoxValue.Text;

                // Polarity choices map to 0, 1 or 2 and selection choices to 0 through 4, their
                // positions in the lists built by UpdateDValuesParam. For example, parameter 5 of
                // a Line showing the fourth edge choice sends 3; text that matches nothing leaves
                // 0.
                if (index < 2)
                {
                    double.TryParse(result, out par);
                }
                else if((index == 2 || index == 4))
                {
                    if (result.IndexOf("黑到白") > -1) par = 0;
                    else if (result.IndexOf("白到黑") > -1) par = 1;
                    else if (result.IndexOf("所有") > -1) par = 2;
                }
                else if((index == 3 || index == 5))
                {
                    if (result.IndexOf("第一点") > -1 || result.IndexOf("第一条边") > -1) par = 0;
                    else if (result.IndexOf("最后一点") > -1 || result.IndexOf("最后一条边") > -1) par = 1;
                    else if (result.IndexOf("所有点") > -1 || result.IndexOf("所有边") > -1) par = 2;
                    else if (result.IndexOf("最强壮点") > -1 || result.IndexOf("最强壮边") > -1) par = 3;
                    else if (result.IndexOf("最弱的点") > -1 || result.IndexOf("最弱的边") > -1) par = 4;
                }
            }
            else if (type < MType.PpDist)
            {
                // Other locate parameters are parsed from the text box; text that does not parse
                // sends 0, because TryParse writes 0 on failure.
                result = kvb.TextBoxValue.Text;
                double.TryParse(result, out par);
            }
            else if (type >= MType.PpDist && index < 2)
            {
                result = kvb.ComboBoxValue.Text;

                // A reference entry has the form "k-name", with k the 1-based step number, so
                // "3-name" sends 2, the zero-based step index. The "无" entry sends -1. Only the
                // part before the first '-' is parsed, so names may contain dashes.
                if (result.IndexOf("无") > -1) par = -1;
                else
                {
                    string[] spl = result.Split(new char[] { '-' });
                    double.TryParse(spl[0], out par);
                    par--;
                }
            }

            // Any case not matched above, such as a reference type with an index of 2 or more,
            // sends the initial 0.
            _Measures.ModifyParameter(_CurrentIndex, index ,par);
        }

        private void AdjustParamScope(MType type)
        {
            // Only locate types get ranges; other types keep the ranges from the previous
            // selection. Boxes 5 and 6 (Line, Circle) and 3 and 4 (Point) are choice boxes and get
            // no range here.
            if (type > MType.Circle) return;

            if (type == MType.Point)
            {
                _KVBParam1.RangeJudgeMinValue = 0;
                _KVBParam1.RangeJudgeMaxValue = 50;
                _KVBParam2.RangeJudgeMinValue = 0;
                _KVBParam2.RangeJudgeMaxValue = 255;

            }
            else if (type == MType.Line || type == MType.Circle)
            {
                _KVBParam1.RangeJudgeMinValue = 1;
                _KVBParam1.RangeJudgeMaxValue = 1000;
                _KVBParam2.RangeJudgeMinValue = 1;
                _KVBParam2.RangeJudgeMaxValue = 1000;
                _KVBParam3.RangeJudgeMinValue = 0;
                _KVBParam3.RangeJudgeMaxValue = 50;
                _KVBParam4.RangeJudgeMinValue = 1;
                _KVBParam4.RangeJudgeMaxValue = 255;

                _KVBParam7.RangeJudgeMinValue = 3;
                _KVBParam7.RangeJudgeMaxValue = 1000;
                _KVBParam8.RangeJudgeMinValue = 0;
                _KVBParam8.RangeJudgeMaxValue = 1;
            }
        }

        private void EnableProcessCell(int indice, bool enable)
        {
        }

        private void ColorDownNoRefProcessCell(int index)
        {
            // Recolours every row from index to the last row.
            for (int i = index; i < _KDGProcess.RowCount; i ++)
            {
                ColorNoRefProcessCell(i);
            }
        }

        /// <summary>
        /// 改变无参考模块颜色
        /// </summary>
        private void ColorNoRefProcessCell(int indice)
        {
            // A step for which IsRefNoParam is true shows its name in _NoneColor, both normal and
            // selected; otherwise it shows the normal text colour.
            DataGridViewCell setCell = _KDGProcess.Rows[indice].Cells[1];
            if (_Measures.IsRefNoParam(indice))
            {
                setCell.Style.ForeColor = _NoneColor;
                setCell.Style.SelectionForeColor = _NoneColor;
            }
            else
            {
                setCell.Style.ForeColor = _ForeColor;
                setCell.Style.SelectionForeColor = _ForeColor;
            }
        }

        private void UpdateDValuesParam(MType type, List<double> pars)
        {
            // Point needs at least 4 values and Line and Circle 8. The choice values are used as
            // list indices, so a value outside 0 to 2 or 0 to 4 throws
            // ArgumentOutOfRangeException; other types leave _Value empty.
            _Value.clear();

            string par;
            List<string> selos1, selos2;
            string selo;
            int index = 0;

            selos1 = new List<string> { "黑到白", "白到黑", "所有"};

          if(type == MType.Point)
            {
                selos2 = new List<string> { "第一点", "最后一点", "所有点", "最强壮点", "最弱的点"};
                _Value.add("P1", pars[0]);
                _Value.add("P2", pars[1]);

                // The stored number selects the shown choice; for example, pars[2] = 1 shows the
                // second polarity entry with all three polarity entries as the options.
                index = (int)pars[2];
                selo = selos1[index];
                _Value.add("P3", selo, selos1);

                index = (int)pars[3];
                selo = selos2[index];
                _Value.add("P4", selo, selos2);
            }
            else if (type == MType.Line || type == MType.Circle)
            {
                selos2 = new List<string> { "第一条边", "最后一条边", "所有边", "最强壮边", "最弱的边" };
                for (int i = 0; i < 4; i++)
                {
                    par = "P" + (i + 1).ToString();
                    _Value.add(par, pars[i]);
                }

                index = (int)pars[4];
                selo = selos1[index];
                _Value.add("P5",selo, selos1);

                index = (int)pars[5];
                selo = selos2[index];
                _Value.add("P6",selo, selos2);

                for (int i = 6; i < 8; i++)
                {
                    par = "P" + (i + 1).ToString();
                    _Value.add(par, pars[i]);
                }
            }
        }

        private bool UpdateDValuesParam(List<double> pars , List<int> refindice1, List<string> names1,
            List<int> refindice2, List<string> names2)
        {
            // With fewer than two values it returns false before clearing, so _Value keeps the
            // previous step's entries; the caller ignores the result.
            if (pars.Count < 2) return false;

            int index, par = (int)pars[0];
            string par1 = "P1", par2 = "P2";
            List<string> refstrs1 = new List<string>();
            string select = "无";
            _Value.clear();

            // pars[0] and pars[1] are zero-based indices of the referenced steps. The same list
            // object is passed to both add calls, and the second GenStringArray call clears and
            // refills it.
            GenStringArray(refindice1, names1, par, ref select, ref refstrs1);
            _Value.add(par1, select, refstrs1);

            index = (int)pars[1];
            GenStringArray(refindice2, names2, index, ref select, ref refstrs1);
            _Value.add(par2, select, refstrs1);

            return true;
        }

        /// <summary>
        /// 依据输入参数，产生id对象
        /// </summary>
        /// <param name="indices">所引索引</param>
        /// <param name="names">名称列表</param>
        /// <param name="index">定位索引</param>
        /// <param name="select">定位到字符串</param>
        /// <param name="result">产生字符列表</param>
        private void GenStringArray(List<int> indices, List<string> names, int index, ref string select, ref List<string> result)
        {
            // The list always starts with "无", which stays selected unless a candidate matches.
            // Example: indices {0, 2}, names {A, B} and index 2 give [无, 1-A, 3-B] with "3-B"
            // selected; index -1 keeps "无". names must be at least as long as indices.
            result.Clear();
            result.Add("无");
            select = "无";

            string selo;
            for (int i = 0; i < indices.Count; i++)
            {
               selo = (indices[i] + 1).ToString() + "-" + names[i];
               result.Add(selo);
                if (indices[i] == index)
                {
                    select = selo;
                }
            }
        }
        #endregion
    }
}
