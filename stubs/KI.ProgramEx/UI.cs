// Stand-in for the KI platform library (KI.ProgramEx): the platform's controls and parameter form.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KI.ProgramEx.UI
{
    /// <summary>
    /// 平台的参数窗体，承载工具的页面
    /// </summary>
    public class KParameterForm : Form
    {
    }

    /// <summary>
    /// 操作按键条
    /// </summary>
    public class KItemOperatorBar : UserControl
    {
        public Button ButtonAdd { get; } = new Button { Text = "添加" };
        public Button ButtonDelete { get; } = new Button { Text = "删除" };
        public Button ButtonUp { get; } = new Button { Text = "上移" };
        public Button ButtonDown { get; } = new Button { Text = "下移" };
        public Button ButtonCopy { get; } = new Button { Text = "复制" };
        public Button ButtonMoveTo { get; } = new Button { Text = "移动到" };
        public Button ButtonViewer { get; } = new Button { Text = "查看" };
        public Button ButtonCopyTo { get; } = new Button { Text = "复制到" };
        public Button ButtonSetting { get; } = new Button { Text = "设置" };
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }

        public KItemOperatorBar()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Font = DefaultFont };
            panel.Controls.AddRange(new Control[] { ButtonAdd, ButtonDelete, ButtonUp, ButtonDown, ButtonCopy, ButtonMoveTo, ButtonViewer, ButtonCopyTo, ButtonSetting });
            foreach (Control button in panel.Controls)
            {
                button.Width = 60;
            }
            Controls.Add(panel);
        }
    }

    public class KDataGridView : DataGridView
    {
        public KDataGridView(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 表格自身的垂直滚动条
        /// </summary>
        public ScrollBar VSrcroll
        {
            get { return VerticalScrollBar; }
        }

        public int BorderWidth { get; set; }
        public bool ComboxExValid { get; set; }
        public Rectangle? ControlRectangle { get; set; }
        public bool IsDragIn { get; set; }
        public bool ValueItemExBoxValid { get; set; }
    }

    public class KRoundPanel : Panel
    {
        public KRoundPanel(IContainer container)
        {
            container.Add(this);
        }

        public void SetBackForeColor(Color back, Color fore)
        {
            BackColor = back;
            ForeColor = fore;
        }

        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public Color EnterBackColor { get; set; }
        public Color HoverBackColor { get; set; }
        public Color PressBackColor { get; set; }
        public int Radius { get; set; }
    }
}
