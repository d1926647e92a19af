/*
 * Runs KMeasures through Host on drawn images and checks each module's result text, which
 * Host.Numbers parses into numbers, against edge positions that follow from the drawing. Locate
 * modules get their search region from SetMeasureROI. Measure modules get the indices of earlier
 * modules through parameters 0 and 1, and read those modules' results when Execute runs. A failure
 * shows as Execute returning false and the module's value reading NG.
 */
using System.Drawing;

using Xunit;

namespace KMeasures.Tests
{
    public class ExecuteTests
    {
        /// <summary>
        /// Accepts each value within one pixel either way. A result with a different count of
        /// numbers fails the length check first.
        /// </summary>
        private static void Near(double[] expected, double[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++) Assert.InRange(actual[i], expected[i] - 1, expected[i] + 1);
        }

        /// <summary>
        /// Sets a measure module's two object parameters to module indices; the failing-measure
        /// test passes -1 for the second object.
        /// </summary>
        private static void Refer(Host host, int index, int object1, int object2)
        {
            host.Tool.ModifyParameter(index, 0, object1);
            host.Tool.ModifyParameter(index, 1, object2);
        }

        [Fact]
        public void FindPointFindsTheFirstEdgeAlongItsSegment()
        {
            using (Host host = new Host(null, ("找点", MType.Point)))
            {
                Assert.True(host.Tool.Execute());

                // The scene's dark rectangle covers pixels 40..139, so its right edge, which the
                // point module finds on row 100 by default, sits at x 139.5.
                Near(new[] { 139.5, 100 }, host.Numbers(0));
            }
        }

        [Fact]
        public void FindLineFitsASlantedEdge()
        {
            Bitmap image = new Bitmap(200, 200);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                // The edge runs from (0, 60) to (200, 110), a slope of 50/200 = 0.25, so it passes
                // through (20, 65) and (180, 105), the region's end points.
                g.FillPolygon(Brushes.Black, new[] { new Point(0, 60), new Point(200, 110), new Point(200, 200), new Point(0, 200) });
            }
            using (Host host = new Host(image, ("找线", MType.Line)))
            {
                host.Tool.SetMeasureROI(0, new PointF(20, 65), new PointF(180, 105));

                Assert.True(host.Tool.Execute());

                Near(new[] { 20, 65, 180, 105.0 }, host.Numbers(0));
            }
        }

        [Fact]
        public void FindCircleFitsTheDiscRim()
        {
            using (Host host = new Host(null, ("找圆", MType.Circle)))
            {
                // The region's points lie a few pixels off the disc's centre (219.5, 99.5) and
                // rim, so the expected circle comes from the edges found.
                host.Tool.SetMeasureROI(0, new PointF(214, 95), new PointF(264, 95));

                Assert.True(host.Tool.Execute());

                Near(new[] { 219.5, 99.5, 40 }, host.Numbers(0));
            }
        }

        [Fact]
        public void MeasureModulesComputeFromTheirObjects()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("找线", MType.Line), ("找圆", MType.Circle),
                ("点点距", MType.PpDist), ("点线距", MType.PlDist), ("线线距", MType.LlDist), ("线交点", MType.Intersection),
                ("线夹角", MType.InterAngle), ("垂足点", MType.FootPoint)))
            {
                host.Tool.SetMeasureROI(0, new PointF(100, 100), new PointF(180, 100));
                host.Tool.SetMeasureROI(1, new PointF(39.5f, 60), new PointF(39.5f, 140));
                host.Tool.SetMeasureROI(2, new PointF(60, 39.5f), new PointF(120, 39.5f));
                host.Tool.SetMeasureROI(3, new PointF(219.5f, 99.5f), new PointF(259.5f, 99.5f));
                Refer(host, 4, 0, 3);
                Refer(host, 5, 0, 1);
                Refer(host, 6, 1, 2);
                Refer(host, 7, 1, 2);
                Refer(host, 8, 1, 2);
                Refer(host, 9, 3, 1);

                Assert.True(host.Tool.Execute());

                Near(new[] { 80.0 }, host.Numbers(4));
                Near(new[] { 100.0 }, host.Numbers(5));
                Near(new[] { 60.5 }, host.Numbers(6));
                Near(new[] { 39.5, 39.5 }, host.Numbers(7));
                Near(new[] { 90.0 }, host.Numbers(8));
                Near(new[] { 39.5, 99.5 }, host.Numbers(9));
            }
        }

        [Fact]
        public void PolarityAndSelectionPickTheEdges()
        {
            // Along x: 200 | 100 from 50 | 70 from 100 | 250 from 150 | 120 from 200; edge strengths (half the step) 50, 15, 90, 65.
            Bitmap image = new Bitmap(260, 20);
            using (Graphics g = Graphics.FromImage(image))
            {
                int[] levels = { 200, 100, 70, 250, 120 };
                for (int i = 0; i < levels.Length; i++)
                {
                    // Each band is 60 wide but starts 50 after the one before, so the next band
                    // overdraws 10 columns and the edges fall at 49.5, 99.5, 149.5 and 199.5.
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(levels[i], levels[i], levels[i]))) g.FillRectangle(brush, 50 * i, 0, 60, 20);
                }
            }
            using (Host host = new Host(image, ("找点", MType.Point)))
            {
                host.Tool.SetMeasureROI(0, new PointF(10, 10), new PointF(250, 10));
                host.Tool.ModifyParameter(0, 0, 0);
                host.Tool.ModifyParameter(0, 1, 10);
                (int polarity, int select, double x)[] cases = { (2, 0, 49.5), (2, 1, 199.5), (2, 2, 49.5), (2, 3, 149.5), (2, 4, 99.5), (0, 0, 149.5), (1, 3, 199.5) };
                // With polarity 2, selections 0, 1, 3 and 4 give the first, last, strongest (90)
                // and weakest (15) edge. Polarity 0 passes over 49.5 and 99.5 to the dark-to-light
                // step at 149.5. Polarity 1's strongest edge, at 65, is at 199.5.
                foreach ((int polarity, int select, double x) in cases)
                {
                    host.Tool.ModifyParameter(0, 2, polarity);
                    host.Tool.ModifyParameter(0, 3, select);
                    Assert.True(host.Tool.Execute());
                    Near(new[] { x, 10 }, host.Numbers(0));
                }

                // At 95, parameter 1 is above the strongest edge, 90, so no edge qualifies.
                host.Tool.ModifyParameter(0, 1, 95);
                Assert.False(host.Tool.Execute());
                Assert.Equal("NG", host.Value(0));
            }
        }

        [Fact]
        public void ALineBelowItsMinimumScoreFailsAndSoDoesAMeasureOnIt()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("点线距", MType.PlDist), ("点点距", MType.PpDist)))
            {
                host.Tool.SetMeasureROI(1, new PointF(90, 39.5f), new PointF(190, 39.5f));
                Refer(host, 2, 0, 1);
                // Module 3 has no second object and reads NG, which makes Execute false while
                // module 2 still gets a value.
                Refer(host, 3, 0, -1);

                Assert.False(host.Tool.Execute());
                Assert.NotEqual("NG", host.Value(2));
                Assert.Equal("NG", host.Value(3));

                host.Tool.ModifyParameter(1, 7, 0.6);

                Assert.False(host.Tool.Execute());
                Assert.Equal(new[] { "NG", "NG" }, new[] { host.Value(1), host.Value(2) });
                Assert.False(new KMeasures().Execute());

                KMeasures tool = new KMeasures();
                tool.AddMeasure("找线", MType.Line);
                tool.InputImage = Host.Scene();

                Assert.False(tool.Execute());
            }
        }

        [Fact]
        public void RunToAndRunFromTheRightClickMenu()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找圆", MType.Circle), ("点点距", MType.PpDist)))
            {
                host.Tool.SetMeasureROI(1, new PointF(219.5f, 99.5f), new PointF(259.5f, 99.5f));
                Refer(host, 2, 0, 1);

                host.Select(1);
                host.Menu("运行到");

                Assert.Equal(0, host.Tool.ExecuteMode);
                Near(new[] { 139.5, 100 }, host.Numbers(0));
                Near(new[] { 219.5, 99.5, 40 }, host.Numbers(1));
                Assert.Equal("", host.Value(2));

                // Module 0 would now find x 39.5 if it ran. Its result stays at 139.5, so the run
                // from row 2 leaves it alone, and module 2 computes 80 from the stored results.
                host.Tool.SetMeasureROI(0, new PointF(10, 100), new PointF(100, 100));
                host.Select(2);
                host.Menu("运行");

                Near(new[] { 139.5, 100 }, host.Numbers(0));
                Near(new[] { 80.0 }, host.Numbers(2));
                Assert.Equal(host.Value(2), host.ResultGrid.Rows[2].Cells[3].Value);
            }
        }
    }
}
