/*
 * Crop sets the bitmap as the control's background and shapes its Region to the opaque pixels. A
 * new bitmap starts transparent and only the right half is painted red, so (3,5) falls outside and
 * (15,5) inside.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class SkinTests
{
    [Fact]
    public void CropShowsTheBitmapAndTakesTheShapeOfItsOpaquePixels()
    {
        using (Bitmap bitmap = new Bitmap(20, 10))
        using (Panel panel = new Panel { Size = new Size(20, 10) })
        {
            for (int x = 10; x < 20; x++)
                for (int y = 0; y < 10; y++)
                    bitmap.SetPixel(x, y, Color.Red);

            ControlHelper.Crop(panel, bitmap);

            Assert.Same(bitmap, panel.BackgroundImage);
            Assert.False(panel.Region.IsVisible(3, 5));
            Assert.True(panel.Region.IsVisible(15, 5));
        }
    }
}
