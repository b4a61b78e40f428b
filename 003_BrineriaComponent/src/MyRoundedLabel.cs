/*
 * Paints a label, then clips it to a rounded rectangle by setting the control's Region from four
 * corner arcs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brineria.Component;

[ToolboxItem(true)]
public class MyRoundedLabel : LabelControl
{
	private int radius = 10;

	[Category("Görsel Ayarlar")]
	[Description("Köşe yuvarlaklık yarıçapı")]
	[Browsable(true)]
	public int Radius
	{
		get
		{
			return radius;
		}
		set
		{
			// Invalidate forces a repaint, and the repaint is what rebuilds the clipping region
			// with the new value.
			radius = value;
			Invalidate();
		}
	}

	public MyRoundedLabel()
	{
		BackColor = Color.LightGray;
		ForeColor = Color.Black;
		// With autosize off, the 100×30 default stays fixed instead of following the text.
		base.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		base.Size = new System.Drawing.Size(100, 30);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		using GraphicsPath graphicsPath = new GraphicsPath();
		Rectangle clientRectangle = base.ClientRectangle;
		// The arcs are diameter wide and high, and diameter is capped at half the shorter side.
		// At 100×30, Radius 10 gives 10 and Radius 40 gives 15.
		int diameter = Math.Min(Radius, Math.Min(clientRectangle.Width, clientRectangle.Height) / 2);
		// The arcs run clockwise from the top-left corner, starting at 180°, so CloseAllFigures
		// joins them with straight edges into one outline.
		graphicsPath.AddArc(clientRectangle.X, clientRectangle.Y, diameter, diameter, 180f, 90f);
		graphicsPath.AddArc(clientRectangle.Right - diameter, clientRectangle.Y, diameter, diameter, 270f, 90f);
		graphicsPath.AddArc(clientRectangle.Right - diameter, clientRectangle.Bottom - diameter, diameter, diameter, 0f, 90f);
		graphicsPath.AddArc(clientRectangle.X, clientRectangle.Bottom - diameter, diameter, diameter, 90f, 90f);
		graphicsPath.CloseAllFigures();
		// The region is rebuilt on every paint, so a resized label that repaints gets a matching
		// shape.
		base.Region = new Region(graphicsPath);
	}
}
