/*
 * Drives the parameter page and the result page as a user would, through Host's menus, grid
 * clicks, bar buttons and parameter boxes, and checks that the tool's module list, parameters,
 * current index and object references follow. Box n on the page edits parameter n - 1 of the
 * current module, and combo choices are stored as their index. Object combos show modules by
 * one-based position, while the references store zero-based indices, so moves and deletes must
 * renumber them.
 */
using System.Drawing;
using System.Linq;

using Xunit;

namespace KMeasures.Tests
{
    public class PageTests
    {
        [Fact]
        public void OpeningThePageListsTheModulesAndShowsTheLast()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找圆", MType.Circle)))
            {
                // A new Host leaves the last module on the page, so the labels and boxes belong to
                // the circle module and the delete button removes it.
                Assert.Equal(new[] { "找点", "找圆" }, host.Grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal("长轴长", host.Label(1));
                Assert.Equal("40", host.Box(1).TextBoxValue.Text);
                Assert.Equal("所有", host.Box(5).ComboBoxValue.Text);
                Assert.True(host.Box(8).Visible);

                host.Bar.ButtonDelete.PerformClick();

                Assert.Equal(new[] { "找点" }, host.Tool.MeasureNames);
            }
        }

        [Fact]
        public void AddingALocateModuleAppendsItWithItsDefaults()
        {
            using (Host host = new Host())
            {
                host.Menu("找线");

                Assert.Equal(new[] { "找线" }, host.Tool.MeasureNames);
                Assert.Equal("找线", host.Grid.Rows[0].Cells[1].Value);
                // The added module is appended, becomes current and gets its own result row.
                Assert.Equal("卡尺数", host.Label(7));
                Assert.Equal("10", host.Box(7).TextBoxValue.Text);
                Assert.Equal("第一条边", host.Box(6).ComboBoxValue.Text);
                Assert.Equal(1, host.ResultGrid.Rows.Count);
            }
        }

        [Fact]
        public void AMeasureModuleOffersTheEarlierModulesThatFitAndIsRedUntilItHasThem()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("找圆", MType.Circle)))
            {
                host.Menu("点线距");

                Assert.Equal(new[] { "对象1", "对象2" }, new[] { host.Label(1), host.Label(2) });
                // Each list starts with an empty choice and offers only earlier modules of a
                // fitting kind: points and circles first, lines second.
                Assert.Equal(new[] { "无", "1-找点", "3-找圆" }, host.Box(1).ComboBoxValue.Items.Cast<string>());
                Assert.Equal(new[] { "无", "2-找线" }, host.Box(2).ComboBoxValue.Items.Cast<string>());
                Assert.False(host.Box(3).Visible);
                Assert.Equal(Color.Red, host.Grid.Rows[3].Cells[1].Style.ForeColor);

                host.Box(1).ComboBoxValue.SelectedItem = "3-找圆";
                host.Box(2).ComboBoxValue.SelectedItem = "2-找线";

                // The third module is stored as 2 and the second as 1, both zero-based. With both
                // set, the row is no longer red.
                Assert.Equal(new[] { 2.0, 1.0 }, new[] { host.Par(3, 0), host.Par(3, 1) });
                Assert.NotEqual(Color.Red, host.Grid.Rows[3].Cells[1].Style.ForeColor);
            }
        }

        [Fact]
        public void SelectingAModuleShowsItsParametersAndItsRegion()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("线夹角", MType.InterAngle)))
            {
                host.Select(0);

                Assert.Equal(0, host.Tool.CurrentIndex);
                Assert.Equal(new[] { "平滑", "阈值", "极性", "选择" }, Enumerable.Range(1, 4).Select(host.Label));
                Assert.Equal("30", host.Box(2).TextBoxValue.Text);
                Assert.False(host.Box(5).Visible);
                Bitmap shown = (Bitmap)host.Display.Image;
                // The display gets a copy of the input with the point module's region drawn in
                // lime, covering (150, 100). For a measure module it shows the input itself.
                Assert.NotSame(host.Tool.InputImage, shown);
                Assert.Equal(Color.Lime.ToArgb(), shown.GetPixel(150, 100).ToArgb());

                host.Select(2);

                Assert.Same(host.Tool.InputImage, host.Display.Image);
            }
        }

        [Fact]
        public void EditingParametersReachesTheTool()
        {
            using (Host host = new Host(null, ("找线", MType.Line)))
            {
                host.Box(4).TextBoxValue.Text = "25";
                host.Box(5).ComboBoxValue.SelectedItem = "白到黑";
                host.Box(6).ComboBoxValue.SelectedItem = "最强壮边";

                // Box 4 writes parameter 3, and the two combos write their selected index into
                // parameters 4 and 5.
                Assert.Equal(new[] { 25.0, 1, 3 }, new[] { host.Par(0, 3), host.Par(0, 4), host.Par(0, 5) });
            }
        }

        [Fact]
        public void DeletingRemovesTheSelectedModule()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("找圆", MType.Circle)))
            {
                host.Select(1);
                host.Bar.ButtonDelete.PerformClick();

                Assert.Equal(new[] { "找点", "找圆" }, host.Tool.MeasureNames);
                Assert.Equal(2, host.Grid.Rows.Count);
                Assert.Equal(2, host.ResultGrid.Rows.Count);
                // After row 1 is deleted, the circle that moves into row 1 is shown. The Delete
                // key removes nothing from either grid.
                Assert.Equal("长轴长", host.Label(1));

                Host.DeleteKey(host.Grid, 0);
                Host.DeleteKey(host.ResultGrid, 0);

                Assert.Equal(new[] { 2, 2 }, new[] { host.Grid.Rows.Count, host.ResultGrid.Rows.Count });
            }
        }

        [Fact]
        public void MovingSwapsTheSelectedModuleWithItsNeighbour()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("找圆", MType.Circle)))
            {
                host.Select(1);
                host.Bar.ButtonUp.PerformClick();

                Assert.Equal(new[] { "找线", "找点", "找圆" }, host.Tool.MeasureNames);
                Assert.Equal("找线", host.Grid.Rows[0].Cells[1].Value);
                // The current index follows the moved module. Moving down from 0 turns [line,
                // point, circle] into [point, line, circle] at 1, and then into [point, circle,
                // line] at 2.
                Assert.Equal(0, host.Tool.CurrentIndex);

                host.Bar.ButtonDown.PerformClick();
                host.Bar.ButtonDown.PerformClick();

                Assert.Equal(new[] { "找点", "找圆", "找线" }, host.Tool.MeasureNames);
                Assert.Equal(2, host.Tool.CurrentIndex);
            }
        }

        [Fact]
        public void AfterAMoveTheGridFollowsTheMovedModuleAndRecoloursBothRows()
        {
            using (Host host = new Host(null, ("找圆", MType.Circle), ("找点", MType.Point), ("找线", MType.Line), ("点线距", MType.PlDist)))
            {
                // The measure refers to indices 1 and 2. Moving it up to index 2 leaves the line
                // below it, so its row turns red while the line's row does not.
                host.Box(1).ComboBoxValue.SelectedItem = "2-找点";
                host.Box(2).ComboBoxValue.SelectedItem = "3-找线";

                host.Bar.ButtonUp.PerformClick();

                Assert.Equal(Color.Red, host.Grid.Rows[2].Cells[1].Style.ForeColor);
                Assert.NotEqual(Color.Red, host.Grid.Rows[3].Cells[1].Style.ForeColor);

                host.Select(2);
                host.Bar.ButtonUp.PerformClick();
                // Deleting now removes the measure, which moved to index 1, because the current
                // index followed it.
                host.Bar.ButtonDelete.PerformClick();

                Assert.Equal(new[] { "找圆", "找点", "找线" }, host.Tool.MeasureNames);
            }
        }

        [Fact]
        public void MovingTheLastModuleDownIsRefusedAndTheNextEditReachesIt()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line)))
            {
                // Moving the last module down does nothing, and the next edit still reaches that
                // module.
                host.Bar.ButtonDown.PerformClick();

                Assert.Equal(1, host.Tool.CurrentIndex);
                Assert.Equal(new[] { "找点", "找线" }, host.Tool.MeasureNames);

                host.Box(1).TextBoxValue.Text = "60";

                Assert.Equal(60, host.Par(1, 0));
            }
        }

        [Fact]
        public void EveryPointSelectionIsStoredAndShownBack()
        {
            using (Host host = new Host(null, ("找点", MType.Point)))
            {
                Assert.Equal(new[] { "第一点", "最后一点", "所有点", "最强壮点", "最弱的点" }, host.Box(4).ComboBoxValue.Items.Cast<string>());
                for (int choice = 0; choice < 5; choice++)
                {
                    host.Box(4).ComboBoxValue.SelectedIndex = choice;
                    Assert.Equal(choice, host.Par(0, 3));

                    host.Select(0);
                    Assert.Equal(choice, host.Box(4).ComboBoxValue.SelectedIndex);
                }
            }
        }

        [Fact]
        public void TheResultPageShowsEachModuleAndTakesItsNameAndCheck()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("点点距", MType.PpDist)))
            {
                host.Tool.Execute();

                // Each result row shows check, user name, module name and value, with coordinates
                // at two decimals. The measure with no objects reads NG.
                Assert.Equal(new object[] { false, "", "找点", "(139.50, 100.00)" }, host.ResultGrid.Rows[0].Cells.Cast<System.Windows.Forms.DataGridViewCell>().Select(c => c.Value));
                Assert.Equal(new object[] { "点点距", "NG" }, new[] { host.ResultGrid.Rows[1].Cells[2].Value, host.ResultGrid.Rows[1].Cells[3].Value });

                // After two clicks on the value column header, row 0 still holds the point module.
                Host.HeaderClick(host.ResultGrid, 3);
                Host.HeaderClick(host.ResultGrid, 3);

                Assert.Equal("找点", host.ResultGrid.Rows[0].Cells[2].Value);

                host.ResultGrid.Rows[0].Cells[1].Value = "edge";
                // After the click, the tool holds the typed name and a set check.
                Host.Click(host.ResultGrid, "OnCellContentClick", 0, 0);

                host.Tool.GetMeasureInfo(0, out bool check, out string username, out _, out _);
                Assert.True(check);
                Assert.Equal("edge", username);
                Assert.Equal(true, host.ResultGrid.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void DeletingAModuleClearsOrRepointsTheReferencesToIt()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("找点", MType.Point), ("点线距", MType.PlDist)))
            {
                // The measure refers to 2 and 1. Deleting module 0 shifts these references to 1
                // and 0. Deleting the line next clears that reference to -1, and the row turns
                // red.
                host.Box(1).ComboBoxValue.SelectedItem = "3-找点";
                host.Box(2).ComboBoxValue.SelectedItem = "2-找线";

                host.Select(0);
                host.Bar.ButtonDelete.PerformClick();

                Assert.Equal(new[] { 1.0, 0 }, new[] { host.Par(2, 0), host.Par(2, 1) });
                Assert.False(host.Tool.IsRefNoParam(2));

                host.Select(0);
                host.Bar.ButtonDelete.PerformClick();

                Assert.Equal(new[] { 0.0, -1 }, new[] { host.Par(1, 0), host.Par(1, 1) });
                Assert.True(host.Tool.IsRefNoParam(1));
                Assert.Equal(Color.Red, host.Grid.Rows[1].Cells[1].Style.ForeColor);
            }
        }

        [Fact]
        public void MovingKeepsReferencesOnTheirModulesAndAReferenceBelowIsInvalid()
        {
            using (Host host = new Host(null, ("找点", MType.Point), ("找线", MType.Line), ("垂足点", MType.FootPoint)))
            {
                host.Box(1).ComboBoxValue.SelectedItem = "1-找点";
                host.Box(2).ComboBoxValue.SelectedItem = "2-找线";

                host.Select(1);
                // The references move with their modules: [line, point, foot] gives 1 and 0.
                // Moving the foot module above the point leaves it referring to index 2, which
                // lies below it and counts as missing.
                host.Bar.ButtonUp.PerformClick();

                Assert.Equal(new[] { 1.0, 0 }, new[] { host.Par(2, 0), host.Par(2, 1) });
                Assert.False(host.Tool.IsRefNoParam(2));

                host.Select(2);
                host.Bar.ButtonUp.PerformClick();

                Assert.Equal(new[] { 2.0, 0 }, new[] { host.Par(1, 0), host.Par(1, 1) });
                Assert.True(host.Tool.IsRefNoParam(1));
                Assert.False(host.Tool.IsRefNoParam(0));
            }
        }
    }
}
