/*
 * Keeps an ordered list of modules: locator modules that find a point, line or circle in the input
 * image with calipers, and measurement modules that compute a distance, intersection, angle or
 * foot point from the results of two earlier modules. A measurement module stores the list indices
 * of its two objects in Pars[0] and Pars[1], so removing or swapping modules rewrites those
 * indices through MapReferences. Execute converts the input image to a grey float array once, then
 * runs the chosen range of modules in list order, so a measurement reads whatever its objects last
 * produced. Each module keeps its Ok flag, geometry and Text for the result page. ShowMeasureROI
 * draws a locator's region over a copy of the input image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using KI.ProgramEx.Tool;

namespace KMeasures
{
    /// <summary>
    /// 测量工具：按顺序执行的定位模块（找点、找线、找圆）与测量模块列表
    /// </summary>
    public class KMeasures : ITool
    {
        #region Members
        /// <summary>
        /// 一个模块：名称、类型、参数、区域与最近一次的结果
        /// </summary>
        private class Measure
        {
            public string Name;
            public MType Type;
            /// <summary>
            /// Layout by type. Point: sigma, threshold, polarity, select. Line and circle: caliper
            /// length, caliper width, sigma, threshold, polarity, select, caliper count, minimum
            /// fraction of calipers with an edge. Measurement: object 1 index, object 2 index,
            /// where -1 means none.
            /// </summary>
            public List<double> Pars;
            public PointF Start, End;   // 区域：线段起点与终点；找圆为圆心与圆上一点
            public bool Output;
            public string Username = "";
            /// <summary>
            /// Set by each run; Calculate refuses objects whose Ok is false.
            /// </summary>
            public bool Ok;
            public PointF A, B;         // 结果：点为 A，线为 A 到 B，圆心为 A
            public double Value;        // 结果：圆半径、距离或角度
            public string Text = "";    // 结果文本，运行前为空
        }

        /// <summary>
        /// 测量模块的对象1、对象2 所需的结果类型（点或线）
        /// </summary>
        private static readonly Dictionary<MType, MType[]> _RefTypes = new Dictionary<MType, MType[]>
        {
            { MType.PpDist, new[] { MType.Point, MType.Point } },
            { MType.PlDist, new[] { MType.Point, MType.Line } },
            { MType.LlDist, new[] { MType.Line, MType.Line } },
            { MType.Intersection, new[] { MType.Line, MType.Line } },
            { MType.InterAngle, new[] { MType.Line, MType.Line } },
            { MType.FootPoint, new[] { MType.Point, MType.Line } },
        };

        /// <summary>
        /// List order is both the execution order and the index space that measurement Pars refer
        /// to.
        /// </summary>
        private List<Measure> _Measures = new List<Measure>();
        /// <summary>
        /// Row-major greys, _Width * _Height long, rebuilt by LoadGrey at the start of each Execute
        /// and read only through Grey.
        /// </summary>
        private float[] _Grey;
        private int _Width, _Height;
        #endregion

        #region Properties
        /// <summary>
        /// 输入图像
        /// </summary>
        public Bitmap InputImage { get; set; }

        /// <summary>
        /// 图像显示窗口
        /// </summary>
        public PictureBox Display { get; set; }

        /// <summary>
        /// 显示本工具结果的结果页面
        /// </summary>
        public KMeasureResult ResultForm { get; set; }

        /// <summary>
        /// 当前选中的模块索引
        /// </summary>
        public int CurrentIndex { get; set; } = -1;

        /// <summary>
        /// 执行模式：0 全部模块，1 从第一个模块到当前模块，2 仅当前模块
        /// </summary>
        public int ExecuteMode { get; set; }

        public List<string> MeasureNames
        {
            get { return _Measures.Select(m => m.Name).ToList(); }
        }

        public int MeasureCount
        {
            get { return _Measures.Count; }
        }

        /// <summary>
        /// 各模块结果是否输出
        /// </summary>
        public List<bool> OutputResults
        {
            get { return _Measures.Select(m => m.Output).ToList(); }
        }
        #endregion

        #region Modules
        /// <summary>
        /// 添加模块，使用默认参数，区域置于输入图像上
        /// </summary>
        public void AddMeasure(string name, MType type)
        {
            Measure m = new Measure { Name = name, Type = type };
            // Defaults follow the Pars layout on the Measure class; measurement modules start with
            // both objects at -1, so they report invalid references until both are set.
            if (type == MType.Point) m.Pars = new List<double> { 1, 30, 2, 0 };
            else if (type == MType.Line || type == MType.Circle) m.Pars = new List<double> { 40, 5, 1, 30, 2, 0, 10, 0.5 };
            else m.Pars = new List<double> { -1, -1 };

            // Without an input image Start and End stay at (0, 0), so a new locator has a
            // zero-length region.
            if (InputImage != null)
            {
                float w = InputImage.Width, h = InputImage.Height;
                // Example for a 640x480 image: a line or point region runs from (160, 240) to
                // (480, 240); a circle has its centre at (320, 240) and its edge point at (440,
                // 240), a radius of 120.
                m.Start = type == MType.Circle ? new PointF(w / 2, h / 2) : new PointF(w / 4, h / 2);
                m.End = type == MType.Circle ? new PointF(w / 2 + Math.Min(w, h) / 4, h / 2) : new PointF(w * 3 / 4, h / 2);
            }
            _Measures.Add(m);
        }

        /// <summary>
        /// 删除模块：引用它的对象置为无，引用其后模块的对象前移一位
        /// </summary>
        public void RemoveMeasure(int index)
        {
            _Measures.RemoveAt(index);
            // Example, removing index 2: references to 2 become -1, references to 3 become 2,
            // references to 1 stay 1, and -1 stays -1.
            MapReferences(r => r == index ? -1 : r > index ? r - 1 : r);
        }

        /// <summary>
        /// 交换模块 index-1 与 index，引用仍指向原来的模块
        /// </summary>
        public bool ExChangeMeasures(int index)
        {
            // Index 0 has no module before it; false means nothing changed.
            if (index < 1 || index >= MeasureCount) return false;

            Measure m = _Measures[index];
            _Measures[index] = _Measures[index - 1];
            _Measures[index - 1] = m;
            // After the swap a measurement can end up before one of its objects; IsRefNoParam then
            // reports it, because only earlier modules count as valid objects.
            MapReferences(r => r == index ? index - 1 : r == index - 1 ? index : r);
            return true;
        }

        private void MapReferences(Func<int, int> map)
        {
            // Relies on every measurement type comparing at or above PpDist and every locator type
            // below it. The doubles in Pars[0] and Pars[1] are truncated to int before mapping.
            foreach (Measure m in _Measures.Where(m => m.Type >= MType.PpDist))
            {
                for (int k = 0; k < 2; k++) m.Pars[k] = map((int)m.Pars[k]);
            }
        }

        private bool InRange(int index)
        {
            return index >= 0 && index < MeasureCount;
        }

        public bool GetCtrlParameters(int index, out List<double> pars)
        {
            // Returns a copy, so edits to the list do not reach the module; changes go through
            // ModifyParameter.
            pars = InRange(index) ? new List<double>(_Measures[index].Pars) : new List<double>();
            return InRange(index);
        }

        public MType GetMeasureType(int index)
        {
            return InRange(index) ? _Measures[index].Type : MType.None;
        }

        /// <summary>
        /// Has no range check, so a bad index or paramIndex throws ArgumentOutOfRangeException from
        /// List.
        /// </summary>
        public void ModifyParameter(int index, int paramIndex, double value)
        {
            _Measures[index].Pars[paramIndex] = value;
        }

        /// <summary>
        /// 设置定位模块的区域：找点、找线为起点到终点；找圆为圆心与圆上一点
        /// </summary>
        public void SetMeasureROI(int index, PointF start, PointF end)
        {
            _Measures[index].Start = start;
            _Measures[index].End = end;
        }

        /// <summary>
        /// 模块结果的类型：找点、找圆（圆心）、线交点、垂足点为点，找线为线
        /// </summary>
        private static MType ResultKind(MType type)
        {
            // A circle counts as a point result (its centre in A), so it can be the point object
            // of a measurement.
            if (type == MType.Point || type == MType.Circle || type == MType.Intersection || type == MType.FootPoint) return MType.Point;
            return type == MType.Line ? MType.Line : MType.None;
        }

        /// <summary>
        /// 查找模块之前可作为其对象1、对象2 的模块索引与名称
        /// </summary>
        public void LookupRefMeasureTypeIndices(int index, out List<int> refs1, out List<int> refs2, out List<string> names1, out List<string> names2)
        {
            refs1 = new List<int>();
            refs2 = new List<int>();
            names1 = new List<string>();
            names2 = new List<string>();
            // Locator modules and out-of-range indices get four empty lists.
            if (!InRange(index) || !_RefTypes.ContainsKey(_Measures[index].Type)) return;

            MType[] kinds = _RefTypes[_Measures[index].Type];
            for (int i = 0; i < index; i++)
            {
                MType kind = ResultKind(_Measures[i].Type);
                // The two checks are independent, so for LlDist, Intersection and InterAngle every
                // earlier line appears in both lists.
                if (kind == kinds[0])
                {
                    refs1.Add(i);
                    names1.Add(_Measures[i].Name);
                }
                if (kind == kinds[1])
                {
                    refs2.Add(i);
                    names2.Add(_Measures[i].Name);
                }
            }
        }

        /// <summary>
        /// 测量模块的对象1 或对象2 无效时为真
        /// </summary>
        public bool IsRefNoParam(int index)
        {
            // Locator types never have objects, so they never report invalid references.
            if (GetMeasureType(index) < MType.PpDist) return false;

            LookupRefMeasureTypeIndices(index, out List<int> refs1, out List<int> refs2, out _, out _);
            // True when an index is -1, points at a module at or after this one, or points at a
            // module of the wrong result kind.
            return !refs1.Contains((int)_Measures[index].Pars[0]) || !refs2.Contains((int)_Measures[index].Pars[1]);
        }
        #endregion

        #region Results
        public void CheckOutputResult(int index, string username, bool check)
        {
            _Measures[index].Output = check;
            _Measures[index].Username = username;
        }

        public void ModifyOutputResultUsername(int index, string username)
        {
            _Measures[index].Username = username;
        }

        public void GetMeasureInfo(int index, out bool check, out string username, out MType type, out string value)
        {
            Measure m = _Measures[index];
            check = m.Output;
            username = m.Username;
            type = m.Type;
            // Text is empty until the module has run, and is "NG" after a failed run.
            value = m.Text;
        }

        /// <summary>
        /// 刷新结果页面
        /// </summary>
        public void UpdateResultForm()
        {
            if (ResultForm != null) ResultForm.UpdateDataGridView();
        }

        private static string PointText(PointF p)
        {
            // Two decimals in the current culture, e.g. (12.35, 40.00).
            return "(" + p.X.ToString("F2") + ", " + p.Y.ToString("F2") + ")";
        }

        private static string ResultText(Measure m)
        {
            // Lines show both end points and circles show centre and radius; the other point
            // results show A, and distances and angles show Value.
            if (m.Type == MType.Line) return PointText(m.A) + " - " + PointText(m.B);
            if (m.Type == MType.Circle) return PointText(m.A) + " R " + m.Value.ToString("F2");
            return ResultKind(m.Type) == MType.Point ? PointText(m.A) : m.Value.ToString("F2");
        }
        #endregion

        #region Execute
        /// <summary>
        /// 按执行模式运行模块，返回所运行的模块是否全部成功
        /// </summary>
        public bool Execute()
        {
            // With no image, nothing runs and every module keeps its previous result.
            if (InputImage == null) return false;

            LoadGrey();
            // Example with five modules and CurrentIndex 2: mode 0 runs 0..4, mode 1 runs 0..2 and
            // mode 2 runs only 2.
            int first = ExecuteMode == 2 ? CurrentIndex : 0;
            int last = ExecuteMode == 0 ? MeasureCount - 1 : CurrentIndex;
            bool ok = true;
            for (int i = first; i <= last; i++)
            {
                Measure m = _Measures[i];
                if (m.Type == MType.Point) m.Ok = FindPoint(m);
                else if (m.Type == MType.Line) m.Ok = FindLine(m);
                else if (m.Type == MType.Circle) m.Ok = FindCircle(m);
                else m.Ok = !IsRefNoParam(i) && Calculate(m, _Measures[(int)m.Pars[0]], _Measures[(int)m.Pars[1]]);
                m.Text = m.Ok ? ResultText(m) : "NG";
                // Covers only the modules run in this call; an empty range gives true.
                ok &= m.Ok;
            }
            UpdateResultForm();
            return ok;
        }

        /// <summary>
        /// 读取输入图像的灰度
        /// </summary>
        private void LoadGrey()
        {
            _Width = InputImage.Width;
            _Height = InputImage.Height;
            int[] argb = new int[_Width * _Height];
            // Locking as Format32bppArgb gives one int per pixel whatever the file format, so
            // shifting by 16 and by 8 picks red and green, and the low byte is blue. Rows are
            // copied one at a time because Stride can include padding.
            BitmapData data = InputImage.LockBits(new Rectangle(0, 0, _Width, _Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < _Height; y++)
            {
                Marshal.Copy(data.Scan0 + y * data.Stride, argb, y * _Width, _Width);
            }
            InputImage.UnlockBits(data);
            // Weighted sum of red, green and blue; alpha is ignored.
            _Grey = argb.Select(c => (float)(0.299 * ((c >> 16) & 255) + 0.587 * ((c >> 8) & 255) + 0.114 * (c & 255))).ToArray();
        }

        /// <summary>
        /// 双线性插值的灰度，图像外取边界值
        /// </summary>
        private double Grey(double x, double y)
        {
            // The upper bound of size minus 1.001 keeps x0 + 1 and y0 + 1 inside the image.
            // Example with a width of 100: x = 150 becomes 98.999, so pixels 98 and 99 are read.
            x = Math.Max(0, Math.Min(_Width - 1.001, x));
            y = Math.Max(0, Math.Min(_Height - 1.001, y));
            int x0 = (int)x, y0 = (int)y, i = y0 * _Width + x0;
            double fx = x - x0, fy = y - y0;
            // Bilinear blend. Example: at x = 2.25 on one row, the result is 0.75 of pixel 2 plus
            // 0.25 of pixel 3.
            return (1 - fy) * ((1 - fx) * _Grey[i] + fx * _Grey[i + 1]) + fy * ((1 - fx) * _Grey[i + _Width] + fx * _Grey[i + _Width + 1]);
        }

        /// <summary>
        /// 卡尺：从 start 沿单位方向 dir 每像素采样 length 长，每个采样为垂直方向 width 像素的均值；
        /// 高斯平滑（sigma）后求梯度，|梯度| 不小于阈值的局部峰为边缘。
        /// 极性：0 黑到白，1 白到黑，2 所有；选择：0 第一，1 最后，2 所有，3 最强，4 最弱
        /// </summary>
        private List<PointF> Caliper(PointF start, PointF dir, double length, double width, double sigma, double threshold, int polarity, int select)
        {
            // One sample per whole pixel from t = 0 to floor(length), so a length of 10.7 gives 11
            // samples; the width is rounded and is at least 1.
            int n = (int)length + 1, w = Math.Max(1, (int)Math.Round(width));
            double[] profile = new double[n];
            for (int i = 0; i < n; i++)
            {
                for (int k = 0; k < w; k++)
                {
                    // Offsets are centred across the line, e.g. -1, 0, 1 for w = 3 and -1.5 to 1.5
                    // for w = 4, taken along (-dir.Y, dir.X).
                    double o = k - (w - 1) / 2.0;
                    profile[i] += Grey(start.X + dir.X * i - dir.Y * o, start.Y + dir.Y * i + dir.X * o) / w;
                }
            }
            profile = Smooth(profile, sigma);

            double[] g = new double[n];
            // Central difference; g[0] and g[n-1] stay 0, so the first and last samples can never
            // be edges.
            for (int i = 1; i < n - 1; i++) g[i] = (profile[i + 1] - profile[i - 1]) / 2;

            List<(double t, double s)> edges = new List<(double t, double s)>();
            for (int i = 1; i < n - 1; i++)
            {
                double a = Math.Abs(g[i - 1]), b = Math.Abs(g[i]), c = Math.Abs(g[i + 1]);
                // A local peak of |g| at or above the threshold. On a plateau of two equal values
                // the first one is kept and the second fails b <= a.
                if (b < threshold || b <= a || b < c) continue;
                // A positive gradient means the grey rises along dir, which is dark to light and
                // so polarity 0.
                if ((polarity == 0 && g[i] < 0) || (polarity == 1 && g[i] > 0)) continue;
                // Parabola through the three magnitudes for a sub-pixel position. Example: a = 2,
                // b = 4, c = 3 gives i + (-1)/(-6) = i + 0.167. Since b > a and b >= c, the
                // denominator is always negative and never zero.
                edges.Add((i + (a - c) / (2 * (a - 2 * b + c)), b));
            }

            // Select 2, or any other value, keeps every edge in order along dir.
            if (select == 0) edges = edges.Take(1).ToList();
            else if (select == 1) edges = edges.Skip(edges.Count - 1).ToList();
            else if (select == 3) edges = edges.OrderByDescending(e => e.s).Take(1).ToList();
            else if (select == 4) edges = edges.OrderBy(e => e.s).Take(1).ToList();
            // Edge positions are mapped back to image coordinates on the caliper's centre line.
            return edges.Select(e => new PointF(start.X + dir.X * (float)e.t, start.Y + dir.Y * (float)e.t)).ToList();
        }

        private static double[] Smooth(double[] profile, double sigma)
        {
            // A sigma of zero or less returns the same array unsmoothed.
            if (sigma <= 0) return profile;

            // The radius is 3 sigma rounded up, e.g. sigma 1 gives 7 taps. The weights are
            // normalised by sum, and the ends repeat the first and last samples.
            int n = profile.Length, r = (int)Math.Ceiling(3 * sigma);
            double[] kernel = Enumerable.Range(-r, 2 * r + 1).Select(k => Math.Exp(-k * k / (2 * sigma * sigma))).ToArray();
            double sum = kernel.Sum();
            double[] result = new double[n];
            for (int i = 0; i < n; i++)
            {
                for (int k = -r; k <= r; k++) result[i] += kernel[k + r] / sum * profile[Math.Max(0, Math.Min(n - 1, i + k))];
            }
            return result;
        }

        private static PointF Unit(PointF start, PointF end, out double length)
        {
            length = Distance(start, end);
            // A zero-length region gives direction (0, 0); Caliper then takes a single sample,
            // finds no edge, and the find fails.
            if (length == 0) return PointF.Empty;
            return new PointF((float)((end.X - start.X) / length), (float)((end.Y - start.Y) / length));
        }

        private static double Distance(PointF a, PointF b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        /// <summary>
        /// 找点：沿线段一个卡尺（宽 1），结果为所选的第一个边缘
        /// </summary>
        private bool FindPoint(Measure m)
        {
            List<double> p = m.Pars;
            PointF dir = Unit(m.Start, m.End, out double length);
            List<PointF> edges = Caliper(m.Start, dir, length, 1, p[0], p[1], (int)p[2], (int)p[3]);
            // With select 2, edges[0] is the first edge along the segment.
            if (edges.Count == 0) return false;

            m.A = edges[0];
            return true;
        }

        /// <summary>
        /// 布置卡尺数个卡尺（长轴长、短轴长），place 由位置比例给出卡尺中心与方向；
        /// 边缘少于 minCount 或找到边缘的卡尺比例低于最小分数时返回 null
        /// </summary>
        private List<PointF> CaliperEdges(List<double> p, int minCount, Func<double, PointF[]> place)
        {
            // p[6] calipers; a count of 0 yields no points and so null.
            int count = (int)p[6], found = 0;
            List<PointF> points = new List<PointF>();
            for (int k = 0; k < count; k++)
            {
                // Centres at fractions (k + 0.5) / count, e.g. 0.125, 0.375, 0.625 and 0.875 for
                // count 4.
                PointF[] cd = place((k + 0.5) / count);
                // Starting half a caliper length (p[0]) back along the direction centres each
                // caliper on its place point.
                PointF start = new PointF(cd[0].X - cd[1].X * (float)p[0] / 2, cd[0].Y - cd[1].Y * (float)p[0] / 2);
                List<PointF> edges = Caliper(start, cd[1], p[0], p[1], p[2], p[3], (int)p[4], (int)p[5]);
                if (edges.Count > 0) found++;
                points.AddRange(edges);
            }
            // Example with count 10 and p[7] = 0.5: at least 5 calipers must find an edge. The
            // total number of points must also reach minCount, and with select 2 one caliper can
            // add several points.
            return points.Count < minCount || found < p[7] * count ? null : points;
        }

        /// <summary>
        /// 找线：卡尺沿线段均布、横跨线段，最小二乘拟合直线，方向与线段一致
        /// </summary>
        private bool FindLine(Measure m)
        {
            PointF u = Unit(m.Start, m.End, out double length);
            PointF n = new PointF(-u.Y, u.X);
            // Each caliper crosses the segment along the normal n at its fraction of the length.
            List<PointF> points = CaliperEdges(m.Pars, 2, f => new[] { new PointF(m.Start.X + u.X * (float)(length * f), m.Start.Y + u.Y * (float)(length * f)), n });
            if (points == null) return false;

            double mx = points.Average(q => q.X), my = points.Average(q => q.Y);
            double sxx = points.Sum(q => (q.X - mx) * (q.X - mx)), syy = points.Sum(q => (q.Y - my) * (q.Y - my));
            double sxy = points.Sum(q => (q.X - mx) * (q.Y - my));
            // Angle of the main axis of the point scatter, so the fit minimises perpendicular
            // distances, not y on x.
            double angle = 0.5 * Math.Atan2(2 * sxy, sxx - syy);
            double dx = Math.Cos(angle), dy = Math.Sin(angle);
            // The flip keeps A to B in the same direction as Start to End, which InterAngle
            // depends on.
            if (dx * u.X + dy * u.Y < 0)
            {
                dx = -dx;
                dy = -dy;
            }
            // 端点：区域起点与终点在拟合直线上的投影
            Func<PointF, PointF> project = q =>
            {
                double t = (q.X - mx) * dx + (q.Y - my) * dy;
                return new PointF((float)(mx + dx * t), (float)(my + dy * t));
            };
            // Because the end points are projections of the region ends onto the infinite fitted
            // line, the result spans the region's own extent.
            m.A = project(m.Start);
            m.B = project(m.End);
            return true;
        }

        /// <summary>
        /// 找圆：卡尺沿圆周均布、径向向外，最小二乘拟合圆
        /// </summary>
        private bool FindCircle(Measure m)
        {
            double r = Distance(m.Start, m.End);
            List<PointF> points = CaliperEdges(m.Pars, 3, f =>
            {
                // Angles 2π·f around the centre; d points radially outward, so each caliper runs
                // from half its length inside the circle to half outside.
                PointF d = new PointF((float)Math.Cos(2 * Math.PI * f), (float)Math.Sin(2 * Math.PI * f));
                return new[] { new PointF(m.Start.X + d.X * (float)r, m.Start.Y + d.Y * (float)r), d };
            });
            if (points == null) return false;

            double mx = points.Average(q => q.X), my = points.Average(q => q.Y);
            double suu = 0, svv = 0, suv = 0, a = 0, b = 0, szz = 0;
            foreach (PointF q in points)
            {
                double u = q.X - mx, v = q.Y - my, z = u * u + v * v;
                suu += u * u;
                svv += v * v;
                suv += u * v;
                a += u * z;
                b += v * z;
                szz += z;
            }
            double det = suu * svv - suv * suv;
            // Centred algebraic fit: solves [suu suv; suv svv]·(2uc, 2vc) = (a, b) for the centre
            // offset from the mean point.
            double uc = (a * svv - b * suv) / (2 * det), vc = (b * suu - a * suv) / (2 * det);
            m.A = new PointF((float)(mx + uc), (float)(my + vc));
            // The radius squared equals uc² + vc² plus the mean of u² + v², which follows from the
            // centred circle equation.
            m.Value = Math.Sqrt(uc * uc + vc * vc + szz / points.Count);
            return true;
        }

        /// <summary>
        /// 点到直线的垂足
        /// </summary>
        private static PointF Foot(PointF p, Measure line)
        {
            double dx = line.B.X - line.A.X, dy = line.B.Y - line.A.Y;
            // t is not clamped, so the foot lies on the infinite line through A and B and can fall
            // beyond the segment.
            double t = ((p.X - line.A.X) * dx + (p.Y - line.A.Y) * dy) / (dx * dx + dy * dy);
            return new PointF((float)(line.A.X + dx * t), (float)(line.A.Y + dy * t));
        }

        /// <summary>
        /// 测量模块：由对象1、对象2 的结果计算；对象失败时失败
        /// </summary>
        private static bool Calculate(Measure m, Measure o1, Measure o2)
        {
            // A failed object fails the measurement, and its previous Value and A are left as they
            // were.
            if (!o1.Ok || !o2.Ok) return false;

            // The direction vectors matter only when both objects are lines; for point objects
            // only A is used.
            double dx1 = o1.B.X - o1.A.X, dy1 = o1.B.Y - o1.A.Y, dx2 = o2.B.X - o2.A.X, dy2 = o2.B.Y - o2.A.Y;
            double cross = dx1 * dy2 - dy1 * dx2;
            switch (m.Type)
            {
                case MType.PpDist:
                    m.Value = Distance(o1.A, o2.A);
                    break;
                case MType.PlDist:
                    m.Value = Distance(o1.A, Foot(o1.A, o2));
                    break;
                case MType.LlDist:
                    PointF mid = new PointF((o1.A.X + o1.B.X) / 2, (o1.A.Y + o1.B.Y) / 2);
                    m.Value = Distance(mid, Foot(mid, o2));
                    break;
                case MType.Intersection:
                    // The parallel test is relative to both lengths, so it does not depend on how
                    // long the segments are.
                    if (Math.Abs(cross) < 1e-9 * Math.Sqrt((dx1 * dx1 + dy1 * dy1) * (dx2 * dx2 + dy2 * dy2))) return false;
                    double t = ((o2.A.X - o1.A.X) * dy2 - (o2.A.Y - o1.A.Y) * dx2) / cross;
                    m.A = new PointF((float)(o1.A.X + dx1 * t), (float)(o1.A.Y + dy1 * t));
                    break;
                case MType.InterAngle:
                    // Ranges over 0 to 180 and depends on both line directions. Example: d1 = (1,
                    // 0) with d2 = (0, 1) gives 90, and with d2 = (-1, 0) gives 180.
                    m.Value = Math.Atan2(Math.Abs(cross), dx1 * dx2 + dy1 * dy2) * 180 / Math.PI;
                    break;
                case MType.FootPoint:
                    m.A = Foot(o1.A, o2);
                    break;
            }
            return true;
        }

        /// <summary>
        /// 在显示窗口显示输入图像及模块区域；测量模块只显示图像
        /// </summary>
        public void ShowMeasureROI(int index)
        {
            if (Display == null || InputImage == null) return;

            Measure m = _Measures[index];
            // Measurement types compare above Circle and have no region, so only the plain image
            // is shown.
            if (m.Type > MType.Circle)
            {
                Display.Image = InputImage;
                return;
            }

            // Drawing happens on a new bitmap, so InputImage itself is never changed.
            Bitmap image = new Bitmap(InputImage.Width, InputImage.Height);
            using (Graphics g = Graphics.FromImage(image))
            using (Pen pen = new Pen(Color.Lime, 2))
            {
                g.DrawImage(InputImage, 0, 0, InputImage.Width, InputImage.Height);
                if (m.Type == MType.Circle)
                {
                    float r = (float)Distance(m.Start, m.End);
                    g.DrawEllipse(pen, m.Start.X - r, m.Start.Y - r, 2 * r, 2 * r);
                }
                else
                {
                    // The arrow head marks the Start to End direction, which sets the caliper
                    // order and the found line's direction.
                    pen.CustomEndCap = new AdjustableArrowCap(4, 4);
                    g.DrawLine(pen, m.Start, m.End);
                }
            }
            Display.Image = image;
        }
        #endregion
    }
}
