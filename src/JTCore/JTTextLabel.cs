/*
 * Draws one line of text with FontStashSharp in a box placed by anchor fractions, aligned
 * horizontally inside the box and centred vertically. The font file is loaded into one static
 * FontSystem on the first draw by any label, and every draw must run between the canvas
 * SpriteBatch's Begin and End. Text comes from a JTString or from the label's own builder, and the
 * shadow is drawn first, offset, whenever its colour is non-zero.
 */
using System.IO;
using FontStashSharp;
using Microsoft.Xna.Framework;

namespace JTCore
{
	// a line of text in a box of width x height, aligned left (0), centre (1) or right (2) inside it
	public class JTTextLabel
	{
		/// <summary>
		/// An absolute system font path; if that file is absent, the first draw throws.
		/// </summary>
		private const string FONT_PATH = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

		/// <summary>
		/// Shared by all labels; GetFont returns the font at each label's size.
		/// </summary>
		private static FontSystem fontSystem_;

		private JTCanvas canvas_;
		private JTStringBuilder builder_ = new JTStringBuilder();
		private string text_ = "";
		private int color_;
		private int fontSize_;
		private int align_;
		private int width_;
		private int height_;
		private int shadowColor_;
		private int shadowDx_;
		private int shadowDy_;

		public JTTextLabel(JTCanvas canvas)
		{
			canvas_ = canvas;
		}
		public void setTextStyle(int color, int fontSize, int align, int width, int height)
		{
			color_ = color;
			fontSize_ = fontSize;
			align_ = align;
			width_ = width;
			height_ = height;
		}
		public void setShadowStyle(int color, int dx, int dy)
		{
			shadowColor_ = color;
			shadowDx_ = dx;
			shadowDy_ = dy;
		}
		public JTStringBuilder getStringBuilder(bool clear)
		{
			if (clear)
			{
				// Passing true replaces the builder, so the old text is not appended to;
				// setText(builder) then copies its text out.
				builder_ = new JTStringBuilder();
			}
			return builder_;
		}
		public void setText(JTStringBuilder sb)
		{
			setText(sb.jtToString());
		}
		public void setText(JTString s)
		{
			text_ = s.ToString();
		}
		public void draw(float x, float y, float anchorX, float anchorY)
		{
			if (fontSystem_ == null)
			{
				fontSystem_ = new FontSystem();
				fontSystem_.AddFont(File.ReadAllBytes(FONT_PATH));
			}
			var font = fontSystem_.GetFont(fontSize_);
			var size = font.MeasureString(text_);
			// For example, width 480, height 80, anchors 0.5, align 1, point (240, 110) and text
			// measuring 200 by 46 give x = 240 - 240 + 280/2 = 140 and y = 110 - 40 + 34/2 = 87.
			// Align 2 puts the text at the right edge of the box.
			var pos = new Vector2(x - anchorX * width_ + align_ * (width_ - size.X) / 2, y - anchorY * height_ + (height_ - size.Y) / 2);
			var sb = canvas_.getSpriteBatch();
			// A shadow colour of 0 means no shadow is drawn.
			if (shadowColor_ != 0)
			{
				font.DrawText(sb, text_, pos + new Vector2(shadowDx_, shadowDy_), JTCanvas.toColor(shadowColor_));
			}
			font.DrawText(sb, text_, pos, JTCanvas.toColor(color_));
		}
	}
}
