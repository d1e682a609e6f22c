using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Charting;
using Xunit;

// The charts are controls, so these tests share the collection of the other tests that show windows.
[Collection("Welsabex")]
public class ChartTests
{
    const float LEFT = 40f;

    static T Field<T>(Chart chart, string name)
    {
        return (T)typeof(Chart).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(chart);
    }

    static Series Make(string name, Color color, params double[] values)
    {
        Series s = new Series(name, color);
        s.AddRange(values);
        return s;
    }

    // True when a pixel within 1 px of p is mostly the given primary colour (lines are antialiased).
    static bool Drawn(Bitmap bmp, PointF p, Func<Color, bool> test)
    {
        for (int dx = -1; dx <= 1; dx++)
            for (int dy = -1; dy <= 1; dy++)
                if (test(bmp.GetPixel((int)Math.Round(p.X) + dx, (int)Math.Round(p.Y) + dy)))
                    return true;
        return false;
    }

    // The screen position of a plotted value, or null for a gap.
    static PointF? At(Chart chart, int series, int index)
    {
        object p = ((Array)Field<Array>(chart, "points").GetValue(series)).GetValue(index);
        return p == null ? (PointF?)null : (PointF)p.GetType().GetProperty("point").GetValue(p);
    }

    static byte[] Png(Image image)
    {
        using (image)
        using (var stream = new System.IO.MemoryStream())
        {
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            return stream.ToArray();
        }
    }

    static PointF Mid(PointF? a, PointF? b)
    {
        return new PointF((a.Value.X + b.Value.X) / 2, (a.Value.Y + b.Value.Y) / 2);
    }

    [Fact]
    public void SetSeries_ImageShowsEachSeriesLine()
    {
        using (Chart chart = new Chart())
        {
            chart.SetSeries(Make("a", Color.Red, 10, 50, 30), Make("b", Color.Blue, 40, -5, 20));

            using (Bitmap bmp = (Bitmap)chart.Image)
            {
                Assert.Equal(chart.Size, bmp.Size);
                Assert.True(Drawn(bmp, Mid(At(chart, 0, 0), At(chart, 0, 1)), c => c.R - c.G > 80 && c.R - c.B > 80));
                Assert.True(Drawn(bmp, Mid(At(chart, 1, 1), At(chart, 1, 2)), c => c.B - c.R > 80 && c.B - c.G > 80));
            }

            // A second chart's axis names leave this chart's margins, and so its picture, as they were.
            byte[] alone = Png(chart.Image);
            using (Chart other = new Chart { XAxisName = "ден от месеца", YAxisName = "лв." })
                Assert.Equal(alone, Png(chart.Image));
        }
    }

    [Theory]
    [InlineData(new double[] { 20, 137 }, 0, 150)]         // max up to the next nice number, zero kept
    [InlineData(new double[] { 1234 }, 0, 1500)]           // nice numbers scale by tens
    [InlineData(new double[] { -7, 30 }, -10, 30)]         // negative min down to the nice number below
    [InlineData(new double[] { -137, -20 }, -150, 0)]      // all negative: max raised to zero
    [InlineData(new double[] { 0, 0, 0 }, 0, 1)]           // all zero widens to 0..1
    [InlineData(new double[] { double.NaN, 20 }, 0, 20)]   // NaN leaves the range alone
    public void SetSeries_WidensRangeToNiceNumbers(double[] values, double min, double max)
    {
        using (Chart chart = new Chart())
        {
            chart.SetSeries(Make("a", Color.Red, values));

            Assert.Equal(min, Field<double>(chart, "min"));
            Assert.Equal(max, Field<double>(chart, "max"));
        }
    }

    [Fact]
    public void SetSeries_NaNLeavesGapWithoutMovingLaterPoints()
    {
        using (Chart chart = new Chart())
        {
            chart.SetSeries(Make("gap", Color.Red, 10, double.NaN, 30, 40), Make("full", Color.Blue, 10, 20, 30, 40));

            Assert.Null(At(chart, 0, 1));
            Assert.Equal(LEFT + 2 * Field<float>(chart, "dpiX"), At(chart, 0, 2).Value.X);
            Assert.Equal(At(chart, 1, 2), At(chart, 0, 2));
            Assert.Equal(At(chart, 1, 3), At(chart, 0, 3));

            chart.SetSeries(Make("gap", Color.Red, 10, double.NaN, 30, 40));
            using (Bitmap bmp = (Bitmap)chart.Image)
            {
                // No line bridges the gap, while the segment after it is drawn.
                Assert.False(Drawn(bmp, Mid(At(chart, 0, 0), At(chart, 0, 2)), c => c.R - c.G > 80));
                Assert.True(Drawn(bmp, Mid(At(chart, 0, 2), At(chart, 0, 3)), c => c.R - c.G > 80));
            }
        }
    }

    [Theory]
    [InlineData(137, 20f, 20)]     // range 150: 10 marks would not fit, 20 gives 7.5
    [InlineData(137, 10f, 10)]
    [InlineData(137, 5f, 10)]      // marks stay at least 10 px apart
    [InlineData(-137, 20f, 20)]    // range counts from the negative min
    [InlineData(40, 20f, 5)]       // a 2 steps on to 5
    [InlineData(1400, 20f, 200)]   // 1, 2, 5 cycle into the hundreds
    [InlineData(0, 20f, 1)]        // range 0..1 needs no larger step
    public void CalcYStep_PicksSmallestStepThatFits(double value, float distance, int step)
    {
        using (Chart chart = new Chart())
        {
            chart.SetSeries(Make("a", Color.Red, value, value / 2));
            chart.YMarksDistance = distance;

            Assert.Equal(step, Field<int>(chart, "YStep"));
        }
    }

    [Fact]
    public void ChartStyle_BarsAddOneSlotThatLinesTakeAway()
    {
        using (Chart chart = new Chart())
        {
            Series s = Make("a", Color.Red, 1, 2, 3, 4);
            chart.SetSeries(s);
            float width = Field<float>(chart, "dpiX") * 3;

            foreach (var step in new[] { (ChartStyles.Bars, 5), (ChartStyles.Bars3D, 5), (ChartStyles.Lines, 4), (ChartStyles.Bars3D, 5) })
            {
                chart.ChartStyle = step.Item1;
                Assert.Equal(step.Item2, Field<int>(chart, "maxCount"));
                // The points are laid out again over the same width.
                Assert.Equal(width, Field<float>(chart, "dpiX") * (step.Item2 - 1), 3);
                Assert.Equal(LEFT + Field<float>(chart, "dpiX"), At(chart, 0, 1).Value.X, 3);
            }

            chart.SetSeries(s);
            Assert.Equal(5, Field<int>(chart, "maxCount"));
        }
    }

    [Theory]
    [InlineData(LegendStyles.Vertical)]
    [InlineData(LegendStyles.Horizontal)]
    public void DrawLegend_SizesToItsEntries(LegendStyles style)
    {
        using (Chart chart = new Chart())
        {
            string[] names = { "a", "longest name", "mid name" };
            chart.LegendStyle = style;
            chart.SetSeries(Make(names[0], Color.Red, 1), Make(names[1], Color.Blue, 2), Make(names[2], Color.Green, 3));
            PictureBox legend = Field<PictureBox>(chart, "pbLegend");
            Font font = Field<Font>(chart, "LegendFont");
            Point corner = new Point(legend.Right, legend.Bottom);

            Graphics gr = legend.CreateGraphics();
            float h = gr.MeasureString("W", font).Height + 5f, w = 0;
            foreach (string name in names)
                w = Math.Max(w, gr.MeasureString(name, font).Width + 5f + h);
            w += 10f;

            // Vertical stacks one row per entry; horizontal puts them in one row at the widest width.
            if (style == LegendStyles.Vertical)
                Assert.Equal(new Size((int)w, (int)(3f + 3 * h + 1f)), legend.Size);
            else
                Assert.Equal(new Size((int)(w * 3), (int)(3f + h + 1f)), legend.Size);

            // Switching style keeps the bottom-right corner where it was.
            chart.LegendStyle = style == LegendStyles.Vertical ? LegendStyles.Horizontal : LegendStyles.Vertical;
            Assert.InRange(legend.Right - corner.X, -1, 1);
            Assert.InRange(legend.Bottom - corner.Y, -1, 1);
        }
    }

    [Fact]
    public void LegendFixedToBottom_CentresLegendBelowThePlot()
    {
        using (Chart chart = new Chart())
        {
            chart.LegendFixedToBottom = true;
            chart.SetSeries(Make("a", Color.Red, 10, 20), Make("b", Color.Blue, 30, 40));
            PictureBox legend = Field<PictureBox>(chart, "pbLegend");
            Size plot = Field<PictureBox>(chart, "pb").Size;
            float bottom = Field<float>(chart, "bottom");

            Assert.Equal(LegendStyles.Horizontal, chart.LegendStyle);
            Assert.Equal(plot.Height - legend.Height - 5, legend.Top);
            Assert.Equal((plot.Width - legend.Width) / 2, legend.Left);
            // The plot's bottom margin grows by the legend, so zero sits above it.
            Assert.Equal(20f + legend.Height + 5, bottom);
            Assert.Equal(plot.Height - bottom, Field<float>(chart, "MID"), 3);

            chart.LegendFixedToBottom = false;
            Assert.Equal(20f, Field<float>(chart, "bottom"));
        }
    }
}
