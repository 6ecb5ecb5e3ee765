/*
 * Drives VolumeTrackBar's mouse handlers directly through UI.Call with left-button events at y =
 * 23. Every ValueChanged value is recorded in changes, so tests can check both Value and which
 * changes were raised. Painting is checked by sampling one pixel where the knob's centre sits at
 * Value 1.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class VolumeTrackBarTests
{
    private readonly List<decimal> changes = new List<decimal>();

    /// <summary>A bar as MainForm2 sets it up: 1 to 100, 75 wide, the knob 10 wide, so the knob's
    /// centre runs from x = 5 to x = 70.</summary>
    private VolumeTrackBar NewBar()
    {
        VolumeTrackBar bar = new VolumeTrackBar();
        bar.Minimum = 1;
        bar.Maximum = 100;
        bar.Size = new Size(75, 47);
        bar.ScaleSlideSize = new Size(10, 10);
        bar.LargeChange = 10;
        bar.Value = 50;
        bar.ValueChanged += (sender, value) => changes.Add(value);
        return bar;
    }

    private static void Mouse(VolumeTrackBar bar, string what, int x)
    {
        UI.Call(bar, "OnMouse" + what, new MouseEventArgs(MouseButtons.Left, 1, x, 23, 0));
    }

    [Fact]
    public void DraggingTheKnobSetsValueWithinRangeAndRaisesValueChanged()
    {
        VolumeTrackBar bar = NewBar();
        // x = 37 is the knob centre for 50 (5 + 49/99 × 65 ≈ 37), so pressing there starts a drag
        // without changing the value.
        Mouse(bar, "Down", 37);
        Assert.Equal(50, bar.Value);
        // Moves map x onto the range and clamp: 70 gives 100, and -30 lies left of 5 and gives 1.
        Mouse(bar, "Move", 70);
        Assert.Equal(100, bar.Value);
        Mouse(bar, "Move", -30);
        Assert.Equal(1, bar.Value);
        // After Up, moves no longer drag the knob.
        Mouse(bar, "Up", -30);
        Mouse(bar, "Move", 70);
        Assert.Equal(1, bar.Value);
        // Only real changes are raised; the 50 set in NewBar came before the handler was attached.
        Assert.Equal(new decimal[] { 100, 1 }, changes);
    }

    [Fact]
    public void ClickingBesideTheKnobStepsTowardsTheClickByLargeChange()
    {
        VolumeTrackBar bar = NewBar();
        // A press beside the knob moves Value one LargeChange towards the click: 70 lies right of
        // 50, giving 60, and then 2 lies left of 60, giving 50.
        Mouse(bar, "Down", 70);
        Assert.Equal(60, bar.Value);
        Mouse(bar, "Down", 2);
        Assert.Equal(50, bar.Value);
        // With LargeChange 99, a step from 50 would pass 100, so Value is clamped to Maximum.
        bar.LargeChange = 99;
        Mouse(bar, "Down", 70);
        Assert.Equal(100, bar.Value);
        Assert.Equal(new decimal[] { 60, 50, 100 }, changes);
    }

    [Fact]
    public void KnobIsPaintedWhereTheValueIs()
    {
        VolumeTrackBar bar = NewBar();
        bar.ForeColor = Color.Red;
        Color[] left = new Color[2];
        for (int i = 0; i < 2; i++)
        {
            bar.Value = i == 0 ? 1 : 100;
            using (Bitmap bitmap = new Bitmap(75, 47))
            {
                bar.DrawToBitmap(bitmap, new Rectangle(0, 0, 75, 47));
                // x = 5 is the knob centre at Value 1, so the pixel there must differ between
                // Value 1 and Value 100.
                left[i] = bitmap.GetPixel(5, 23);
            }
        }
        Assert.NotEqual(left[0], left[1]);
    }
}
