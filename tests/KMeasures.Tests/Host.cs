using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using KI.ProgramEx.ItemUI;
using KI.ProgramEx.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KMeasures.Tests
{
    /// <summary>
    /// The platform's part, as the example does it: a form with the page, the result page and a display,
    /// and a tool handed the image, the display and the result page.
    /// </summary>
    public sealed class Host : IDisposable
    {
        public readonly KParameterForm Form = new KParameterForm();
        public readonly KMeasureParams Page = new KMeasureParams();
        public readonly KMeasureResult Result = new KMeasureResult();
        public readonly PictureBox Display = new PictureBox();
        public readonly KMeasures Tool;

        public Host(Bitmap image = null, params (string name, MType type)[] modules)
        {
            // The modules are added before either page is given the tool, and the form is shown
            // before that.
            Tool = new KMeasures { InputImage = image ?? Scene(), Display = Display, ResultForm = Result };
            foreach ((string name, MType type) in modules) Tool.AddMeasure(name, type);
            Form.Controls.AddRange(new Control[] { Page, Result, Display });
            Form.Show();
            Result.SetTool(Tool);
            Page.SetTool(Tool);
            Page.ParameterForm = Form;
        }

        /// <summary>
        /// 300 x 200, light ground; a dark rectangle over pixels x 40..139, y 40..159 (edges at x 39.5 and 139.5,
        /// y 39.5 and 159.5) and a dark disc of radius 40 around (219.5, 99.5).
        /// </summary>
        public static Bitmap Scene()
        {
            Bitmap image = new Bitmap(300, 200);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.FromArgb(200, 200, 200));
                g.FillRectangle(Brushes.Black, 40, 40, 100, 120);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.FillEllipse(Brushes.Black, 180, 60, 80, 80);
            }
            return image;
        }

        /// <summary>
        /// Controls.Find searches all children. Indexing [0] throws when no control has that name,
        /// so these names must match the pages' control names.
        /// </summary>
        public DataGridView Grid => (DataGridView)Page.Controls.Find("_KDGProcess", true)[0];
        public DataGridView ResultGrid => (DataGridView)Result.Controls.Find("_KDGResult", true)[0];
        public KItemOperatorBar Bar => (KItemOperatorBar)Page.Controls.Find("_KOperator", true)[0];
        public KValueItemExBox Box(int n) => (KValueItemExBox)Page.Controls.Find("_KVBParam" + n, true)[0];
        public string Label(int n) => Page.Controls.Find("_LbParam" + n, true)[0].Text;

        /// <summary>
        /// Clicks the item with this text in the page's Add menu or right-click menu.
        /// </summary>
        public void Menu(string text)
        {
            // These names are the page's private fields, read by reflection. A rename there breaks
            // this without a compile error. Only top items and their direct drop-down items are
            // searched. Cast throws on any item that is not a ToolStripMenuItem, and First throws
            // when no text matches.
            ToolStripMenuItem item = new[] { "_CmsProcess", "_CmsExecute" }
                .SelectMany(name => ((ContextMenuStrip)typeof(KMeasureParams).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Page)).Items.Cast<ToolStripMenuItem>())
                .SelectMany(top => new[] { top }.Concat(top.DropDownItems.Cast<ToolStripMenuItem>()))
                .First(i => i.Text == text);
            item.PerformClick();
        }

        /// <summary>
        /// Clicks a cell as the mouse does: it becomes the current cell, then the grid raises its click event.
        /// </summary>
        public static void Click(DataGridView grid, string handler, int column, int row)
        {
            // Making the cell current first lets a handler that reads CurrentCell see the clicked
            // cell.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Raise(grid, handler, new DataGridViewCellEventArgs(column, row));
        }

        /// <summary>
        /// Clicks a column header with the left button.
        /// </summary>
        public static void HeaderClick(DataGridView grid, int column) =>
            Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

        /// <summary>
        /// Selects a whole row by its header and presses the Delete key.
        /// </summary>
        public static void DeleteKey(DataGridView grid, int row)
        {
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            Raise(grid, "ProcessDeleteKey", Keys.Delete);
        }

        /// <summary>
        /// The named method is protected on DataGridView, so it is found and called by reflection
        /// with the one argument.
        /// </summary>
        private static void Raise(DataGridView grid, string method, object argument) =>
            typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new[] { argument });

        /// <summary>
        /// Column 1 of the process grid stands for a click on the row.
        /// </summary>
        public void Select(int row) => Click(Grid, "OnCellClick", 1, row);

        public string Value(int index)
        {
            Tool.GetMeasureInfo(index, out _, out _, out _, out string value);
            return value;
        }

        /// <summary>
        /// Only numbers written with a decimal point are read. An integer such as 80 in the text
        /// would be skipped.
        /// </summary>
        public double[] Numbers(int index) => Regex.Matches(Value(index), @"-?\d+\.\d+").Cast<Match>().Select(m => double.Parse(m.Value)).ToArray();

        public double Par(int index, int par)
        {
            Tool.GetCtrlParameters(index, out var pars);
            return pars[par];
        }

        /// <summary>
        /// Disposing the form also disposes the pages and display added to it.
        /// </summary>
        public void Dispose() => Form.Dispose();
    }
}
