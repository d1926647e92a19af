// Stand-in for the KI platform library (KI.ProgramEx): the value box that edits one parameter.
using System;
using System.Drawing;
using System.Windows.Forms;

using KI.ProgramEx.ObjectValue;

namespace KI.ProgramEx.ItemUI
{
    public enum KValueItemBoxTextValueType
    {
        KValueDouble,
    }

    /// <summary>
    /// 值物件：选择显示于下拉框，数值显示于文本框
    /// </summary>
    public class KValueItemBox : UserControl
    {
        private object _SelectedObject;

        public ComboBox ComboBoxValue { get; } = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        public TextBox TextBoxValue { get; } = new TextBox { Dock = DockStyle.Fill };
        public Button ButtonCalcutator { get; } = new Button();
        public Button ButtonJudge { get; } = new Button();
        public Button ButtonMove { get; } = new Button();
        public Button ButtonRefToolID { get; } = new Button();
        public Button ButtonStringEditor { get; } = new Button();
        public Button ButtonClearRef { get; } = new Button();
        public Button ButtonTransf { get; } = new Button();
        public Button ButtonRefValue { get; } = new Button();

        public bool RangeJudgeEnable { get; set; }
        public double RangeJudgeMinValue { get; set; }
        public double RangeJudgeMaxValue { get; set; }

        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Rectangle? ControlRectangle { get; set; }
        public bool DragValid { get; set; }
        public object DValuesTVBox { get; set; }
        public bool HideEnable { get; set; }
        public bool IsButtonCFGVisibleFlag { get; set; }
        public bool IsDragIn { get; set; }
        public bool IsExpansion { get; set; }
        public bool IsOnlyRead { get; set; }
        public bool IsTreeModel { get; set; }
        public double TrackStep { get; set; }
        public KValueItemBoxTextValueType ValueItemBoxTextValueType { get; set; }

        public KValueItemBox()
        {
            Font = DefaultFont;
            Controls.Add(TextBoxValue);
            Controls.Add(ComboBoxValue);
            foreach (Button button in new[] { ButtonCalcutator, ButtonJudge, ButtonMove, ButtonRefToolID, ButtonStringEditor, ButtonClearRef, ButtonTransf, ButtonRefValue })
            {
                button.Dock = DockStyle.Right;
                button.Width = 20;
                Controls.Add(button);
            }
            TextBoxValue.Leave += TextBoxValue_Leave;
        }

        /// <summary>
        /// 显示的值（KOValue）
        /// </summary>
        public object SelectedObject
        {
            get { return _SelectedObject; }
            set
            {
                _SelectedObject = value;
                KOValue ovalue = value as KOValue;
                if (ovalue == null) return;

                bool choice = ovalue.Options != null;
                ComboBoxValue.Visible = choice;
                TextBoxValue.Visible = !choice;
                if (choice)
                {
                    ComboBoxValue.Items.Clear();
                    ComboBoxValue.Items.AddRange(ovalue.Options.ToArray());
                    ComboBoxValue.SelectedItem = ovalue.Choice;
                }
                else
                {
                    TextBoxValue.Text = ovalue.Number.ToString();
                }
            }
        }

        public void SetBackForeColor(Color back, Color fore)
        {
            BackColor = back;
            ForeColor = fore;
        }

        /// <summary>
        /// 离开文本框时，超出范围的数值回到最近的边界
        /// </summary>
        private void TextBoxValue_Leave(object sender, EventArgs e)
        {
            if (!RangeJudgeEnable || !double.TryParse(TextBoxValue.Text, out double value)) return;

            double bounded = Math.Max(RangeJudgeMinValue, Math.Min(RangeJudgeMaxValue, value));
            if (bounded != value) TextBoxValue.Text = bounded.ToString();
        }
    }

    public class KValueItemExBox : KValueItemBox
    {
    }
}
