/*
 * Records the working-area size of the display that shows most of the given form; it is measured
 * once, at construction.
 */
using System.Drawing;
using System.Windows.Forms;


internal sealed class ScreenHelper {
	
	public int ScreenWidth = 0;
	
	public int ScreenHeight = 0;
	
	public ScreenHelper(System.Windows.Forms.Form form) {
		Rectangle rectangle = Screen.GetWorkingArea(form);
		this.ScreenWidth = rectangle.Width;
		this.ScreenHeight = rectangle.Height;
	}
}
