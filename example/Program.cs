// Example host: does the KI platform's part (its parameter form, image display and run button) for KMeasures.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using KI.ProgramEx.Tool;
using KI.ProgramEx.UI;

namespace KMeasures.Example
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Bitmap image;
            // The pixels are copied into a new Bitmap inside the using block, so the image loaded
            // from the file can be disposed while the copy stays in use by the tool and the
            // display.
            using (Image file = Image.FromFile(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.png"))) image = new Bitmap(file);
            KParameterForm form = new KParameterForm { Text = "KMeasures", ClientSize = new Size(1290, 800) };
            KMeasureParams page = new KMeasureParams { Location = new Point(0, 0) };
            KMeasureResult result = new KMeasureResult { Location = new Point(640, 360) };
            PictureBox display = new PictureBox { Location = new Point(640, 50), Size = image.Size, Image = image };
            Button run = new Button { Text = "运行", Location = new Point(640, 10) };
            form.Controls.AddRange(new Control[] { page, result, display, run });

            // The tool gets the same bitmap that the PictureBox shows: Execute reads it, and
            // ShowMeasureROI replaces the PictureBox image with a drawn copy.
            KMeasures tool = new KMeasures { InputImage = image, Display = display, ResultForm = result };
            result.SetTool(tool);
            page.SetTool(tool);
            page.ParameterForm = form;

            run.Click += (sender, e) => ((ITool)tool).Execute();

            // 在显示窗口按左键拖动，设置所选模块的区域：找点、找线为起点到终点，找圆为圆心与半径
            Point start = Point.Empty;
            // The press point is kept for any button; only the release checks which button was
            // used.
            display.MouseDown += (sender, e) => start = e.Location;
            display.MouseUp += (sender, e) =>
            {
                // A release sets a region only after a left drag that moved, and only while the
                // selected index names a module, because an index of -1 or one out of range gives
                // MType.None.
                if (e.Button != MouseButtons.Left || e.Location == start || tool.GetMeasureType(tool.CurrentIndex) == MType.None) return;
                tool.SetMeasureROI(tool.CurrentIndex, start, e.Location);
                tool.ShowMeasureROI(tool.CurrentIndex);
            };

            Application.Run(form);
        }
    }
}
