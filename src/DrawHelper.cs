/*
 * Paints shaded bar and pill shapes for Windows Forms controls by building multi-stop linear
 * gradients from a single base color and filling a rectangle whose short ends are half circles.
 * GradientPainter derives the gradient stops through ColorMath, which combines two colors channel
 * by channel with soft-light, overlay or linear blending and clamps each result to 0–255. Each
 * drawing method creates its brush, fills through FillRoundedShape, then disposes the brush before
 * returning.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// This class provides some convenient way to draw common UI components.
/// </summary>
public sealed class GradientPainter
{
	#region Constructor
	/// <summary>
	/// Private constructor to prevent instantiation
	/// </summary>
	private GradientPainter()
	{ }
	#endregion

	#region Methods

	/// <summary>
	/// Paints in two passes: an outer gradient that starts from a darkened base color, then a
	/// lighter gradient that starts from white over a smaller inner shape, which leaves a darker
	/// rim.
	/// </summary>
	public static void DrawGradientBar(
		Graphics g,
		RectangleF rect,
		Color baseColor,
		Orientation RulerOrientation)
	{
		Color endColor = Color.Empty;
		Color middle1 = Color.Empty;
		Color middle2 = Color.Empty;
		Color middle3 = Color.Empty;
		Color middle4 = Color.Empty;
		ColorBlend colorBlend = new ColorBlend();

		// Soft light against black at rate 100 darkens the base color, and blending with white at
		// rate 40 keeps 40% white and 60% of that darkened color.
		endColor = ColorMath.BlendColors(Color.White, ColorMath.SoftLightColors(baseColor,
			Color.Black, 100), 40);
		middle1 = ColorMath.BlendColors(Color.White, ColorMath.SoftLightColors(baseColor,
			ColorMath.FromRgbClamped(64, 64, 64), 100), 20);
		middle2 = ColorMath.SoftLightColors(baseColor,
			ColorMath.FromRgbClamped(128, 128, 128), 100);
		middle3 = ColorMath.SoftLightColors(baseColor,
			ColorMath.FromRgbClamped(192, 192, 192), 100);
		// Soft light against white lightens the base color, and the overlay with white at rate 75
		// keeps 75% of the overlay result and 25% of the lightened color.
		middle4 = ColorMath.OverlayColors(ColorMath.SoftLightColors(baseColor,
			Color.White, 100), Color.White, 75);


		// Colors and Positions must have the same count, with the first position 0 and the last 1,
		// or GDI+ rejects the blend.
		colorBlend.Colors = new Color[] {
			endColor, middle1, middle2, middle3, middle4};

		colorBlend.Positions = new float[] {
			0f, 0.25f, 0.5f, 0.75f, 1};

		LinearGradientBrush br;
		// A horizontal bar gets a top-to-bottom gradient and a vertical bar a left-to-right one,
		// each reaching one pixel past both edges.
		if (RulerOrientation == System.Windows.Forms.Orientation.Horizontal)
			br = new LinearGradientBrush(new Point((int)rect.Left, (int)rect.Top - 1),
				new Point((int)rect.Left, (int)rect.Top + (int)rect.Height + 1),
				endColor, middle4);
		else
			br = new LinearGradientBrush(new Point((int)rect.Left - 1, (int)rect.Top),
				new Point((int)rect.Left + (int)rect.Width + 1, (int)rect.Top), endColor,
				middle4);

		// The preset blend replaces the two end colors given to the brush constructor.
		br.InterpolationColors = colorBlend;
		FillRoundedShape(br, rect, g);
		br.Dispose();


		// The second pass reuses middle2 to middle4 and starts from pure white, so the inner
		// highlight begins lighter than the outer fill.
		middle1 = Color.White;
		colorBlend.Colors = new Color[] {
			middle1, middle2, middle3, middle4};

		colorBlend.Positions = new float[] {
			0f, 0.5f, 0.75f, 1};

		if (RulerOrientation == System.Windows.Forms.Orientation.Horizontal)
			br = new LinearGradientBrush(new Point((int)rect.Left + 1, (int)rect.Top),
				new Point((int)rect.Left + 1, (int)rect.Top + (int)rect.Height - 1),
				middle1, middle4);
		else
			br = new LinearGradientBrush(new Point((int)rect.Left, (int)rect.Top + 1),
				new Point((int)rect.Left + (int)rect.Width - 1,
				(int)rect.Top + 1), middle1, middle4);

		br.InterpolationColors = colorBlend;
		// Inflating by -3 moves each edge 3 units inward, so a 100x20 rect becomes 94x14 at an
		// offset of (3,3).
		FillRoundedShape(br, RectangleF.Inflate(rect, -3, -3), g);
		br.Dispose();
	}

	/// <summary>
	/// Fills a single-pass gradient whose stops run from the base color through three successively
	/// lighter shades, produced by applying ControlPaint.Light repeatedly.
	/// </summary>
	public static void DrawLightGradient(
		Graphics g,
		RectangleF rect,
		Color baseColor,
		Orientation RulerOrientation)
	{
		Color middle1 = Color.Empty;
		Color middle2 = Color.Empty;
		Color middle3 = Color.Empty;
		Color middle4 = Color.Empty;
		ColorBlend colorBlend = new ColorBlend();

		middle1 = baseColor;
		middle2 = ControlPaint.Light(middle1);
		middle3 = ControlPaint.Light(middle2);
		middle4 = ControlPaint.Light(middle3);
		
		colorBlend.Colors = new Color[] { middle1, middle2, middle3, middle4};
		colorBlend.Positions = new float[] { 0,0.25f, 0.65f, 1};
	
		LinearGradientBrush br;
		// This brush spans exactly the rect, with no extra pixel past either edge.
		if (RulerOrientation == System.Windows.Forms.Orientation.Horizontal)
			br = new LinearGradientBrush(new Point((int)rect.Left, (int)rect.Top),
				new Point((int)rect.Left, (int)rect.Top + (int)rect.Height),
				middle1, middle4);
		else
			br = new LinearGradientBrush(new Point((int)rect.Left, (int)rect.Top),
				new Point((int)rect.Left + (int)rect.Width, (int)rect.Top), middle1,
				middle4);

		br.InterpolationColors = colorBlend;
		FillRoundedShape(br, rect, g);
		br.Dispose();
	}

	/// <summary>
	/// Fills a rectangle whose shorter sides are drawn as half circles.
	/// </summary>
	public static void FillRoundedShape(Brush br, System.Drawing.RectangleF rect, Graphics g)
	{
		// For a 100x20 rect at (0,0), the circles cover x 0–20 and 80–100, and the middle
		// rectangle covers x 10–90, so the pieces overlap into one shape.
		if (rect.Width > rect.Height)
		{
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.FillEllipse(br, new RectangleF(rect.Left, rect.Top, rect.Height, rect.Height));
			g.FillEllipse(br, new RectangleF(rect.Left + rect.Width - rect.Height, rect.Top, rect.Height, rect.Height));
			float middle_rectangle_width = rect.Width - rect.Height;
			float middle_rectangle_x = rect.Left + rect.Height / 2;
			g.FillRectangle(br,
				new RectangleF(middle_rectangle_x, rect.Top, middle_rectangle_width, rect.Height));
			// Smoothing is set back to Default here, not to whatever mode the Graphics had before
			// the call.
			g.SmoothingMode = SmoothingMode.Default;
		}
		else if (rect.Width < rect.Height)
		{
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.FillEllipse(br, new RectangleF(rect.Left, rect.Top, rect.Width, rect.Width));
			g.FillEllipse(br, new RectangleF(rect.Left, rect.Top + rect.Height - rect.Width, rect.Width, rect.Width));
			float middle_rectangle_top = rect.Top + rect.Width / 2;
			float middle_rectangle_height = rect.Height - rect.Width;
			g.FillRectangle(br,
				new RectangleF(rect.Left, middle_rectangle_top, rect.Width, middle_rectangle_height));
			g.SmoothingMode = SmoothingMode.Default;
		}
		else if (rect.Width == rect.Height)
		{
			g.SmoothingMode = SmoothingMode.HighQuality;
			// A square rect becomes a plain circle.
			g.FillEllipse(br, rect);
			g.SmoothingMode = SmoothingMode.Default;
		}
	}
	#endregion
}

internal sealed class ColorMath
{
	#region Constructor
	public ColorMath()
	{
	}
	#endregion

	#region Methods
	#region Public
	/// <summary>
	/// Each channel is clamped separately, so (300, -5, 128) becomes (255, 0, 128); the resulting
	/// color is fully opaque.
	/// </summary>
	public static Color FromRgbClamped(int r, int g, int b)
	{
		int netR = r;
		int netG = g;
		int netB = b;
		if (netR > 255)
		{
			netR = 255;
		}
		if (netR < 0)
		{
			netR = 0;
		}
		if (netG > 255)
		{
			netG = 255;
		}
		if (netG < 0)
		{
			netG = 0;
		}
		if (netB > 255)
		{
			netB = 255;
		}
		if (netB < 0)
		{
			netB = 0;
		}

		return Color.FromArgb(netR, netG, netB);
	}

	public static Color BlendColors(Color main, Color @base, int rate)
	{
		// Get essential elements
		int baseR = main.R;
		int baseG = main.G;
		int baseB = main.B;
		int argbR = @base.R;
		int argbG = @base.G;
		int argbB = @base.B;

		// rate is the percentage taken from main: main 255, base 100 and rate 40 give 255*0.4 +
		// 100*0.6 = 162.
		int newR = (int)(baseR * (rate / 100.0f) + argbR * (1 - (rate / 100.0f)));
		int newG = (int)(baseG * (rate / 100.0f) + argbG * (1 - (rate / 100.0f)));
		int newB = (int)(baseB * (rate / 100.0f) + argbB * (1 - (rate / 100.0f)));
		return FromRgbClamped(newR, newG, newB);
	}

	public static Color OverlayColors(Color main, Color @base, int rate)
	{
		// Get essential elements
		int baseR = main.R;
		int baseG = main.G;
		int baseB = main.B;
		int argbR = @base.R;
		int argbG = @base.G;
		int argbB = @base.B;

		int newR = OverlayChannel(baseR, argbR);
		int newG = OverlayChannel(baseG, argbG);
		int newB = OverlayChannel(baseB, argbB);
		// With rate 100 the overlay result is returned as is, and with rate 0 the result is main.
		return BlendColors(FromRgbClamped(newR, newG, newB), main, rate);
	}

	public static Color SoftLightColors(Color main, Color @base, int rate)
	{
		int newR = (int)SoftLightChannel(main.R, @base.R);
		int newG = (int)SoftLightChannel(main.G, @base.G);
		int newB = (int)SoftLightChannel(main.B, @base.B);
		// Callers here pass rate 100, which returns the soft-light result unchanged.
		return BlendColors(FromRgbClamped(newR, newG, newB), main, rate);
	}
	#endregion

	#region Private
	static private int SoftLightChannel(int originalValue, int value)
	{
		float raised_value = originalValue / 255.0f;
		float low_value = value / 255.0f;

		// A dark blend value squares the original channel: original 128 with black (0) gives
		// (128/255)^2*255, about 64.
		if (low_value < 0.5)
			return (int)((2 * raised_value * low_value + Math.Pow(raised_value, 2) * (1 - 2 * low_value)) * 255);

		return (int)((Math.Sqrt(raised_value) * (2 * low_value - 1) + 2 * raised_value * (1 - low_value)) * 255);
	}

	static public int OverlayChannel(int originalValue, int value)
	{
		double raised_value = originalValue / 255.0;
		double low_value = value / 255.0;

		// Against white (255), a channel of 200 takes the second branch and gives (1 -
		// 2*(1-0.784)*0)*255 = 255, while channels below half are roughly doubled.
		if (raised_value < 0.5)
		{
			return (int)(2 * raised_value * low_value * 255);
		}
		else
		{
			return (int)((1 - 2 * (1 - raised_value) * (1 - low_value)) * 255);
		}
	}
	#endregion

	#endregion
}
