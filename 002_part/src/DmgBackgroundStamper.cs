/// <summary>
/// Loads dmg-bg.png, writes the first command-line argument near its top-left corner in bold text
/// over a white copy one pixel lower, and saves the result as dmg-bg-with-version.png.
/// </summary>
class DmgBackgroundStamper {
	private static void Main(string[] args) {
		var img = new System.Drawing.Bitmap("dmg-bg.png");
		var graphics = System.Drawing.Graphics.FromImage(img);
		var font = new System.Drawing.Font("Helvetica", 12, System.Drawing.FontStyle.Bold);
		var whiteTextBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255, 255));
		var textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(230, 151, 173, 190));
		var x = 10f;
		var y = 10f;
		// The white copy is drawn first so the slightly translucent text drawn next covers it,
		// leaving a one-pixel white edge below.
		graphics.DrawString(args[0], font, whiteTextBrush, new System.Drawing.PointF(x, y + 1));
		graphics.DrawString(args[0], font, textBrush, new System.Drawing.PointF(x, y));
		img.Save("dmg-bg-with-version.png", System.Drawing.Imaging.ImageFormat.Png);
	}
}
