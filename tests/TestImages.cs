using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

/// <summary>
/// Draws the test images on the spot: a background colour with filled rectangles, saved as PNG in
/// a fresh temporary folder.
/// </summary>
public static class TestImages {
  public static string NewFolder() {
    string dir = Path.Combine(Path.GetTempPath(), "talmevo-tests", Guid.NewGuid().ToString("N"));
    Directory.CreateDirectory(dir);
    return dir;
  }

  public static Bitmap Draw(int width, int height, Color background, params (Rectangle area, Color color)[] fills) {
    var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
    using (var g = Graphics.FromImage(bmp)) {
      g.Clear(background);
      foreach (var f in fills)
        using (var brush = new SolidBrush(f.color)) g.FillRectangle(brush, f.area);
    }
    return bmp;
  }

  public static string Png(string dir, string name, int width, int height, Color background, params (Rectangle area, Color color)[] fills) {
    string path = Path.Combine(dir, name);
    using (var bmp = Draw(width, height, background, fills)) bmp.Save(path, ImageFormat.Png);
    return path;
  }
}
