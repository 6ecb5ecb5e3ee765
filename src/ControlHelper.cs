/*
 * Skins a control with a bitmap: the control shows it and takes its shape, the bitmap's
 * non-transparent pixels.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


public sealed class ControlHelper {
	
	public ControlHelper() {
	}
	
	public static void Crop(Control control, Bitmap bitmap) {
		GraphicsPath path = new GraphicsPath();
		for (int y = 0; y < bitmap.Height; y++) {
			int x = 0;
			while (x < bitmap.Width) {
				while (x < bitmap.Width && bitmap.GetPixel(x, y).A == 0) {
					x++;
				}
				int start = x;
				while (x < bitmap.Width && bitmap.GetPixel(x, y).A != 0) {
					x++;
				}
				if (x > start) {
					path.AddRectangle(new Rectangle(start, y, x - start, 1));
				}
			}
		}
		
		control.BackgroundImage = bitmap;
		control.Region = new Region(path);
	}
}
